/*
 * Packs an archive control request into a serializable message tagged
 * XmlCommandID.MC_ArchivControl: a command code, four integer parameters and a date/time. The
 * constructor stores everything as passed except the time, which it wraps in a MessagingDateTime.
 * The ArchivDateTime getter unwraps it through its DateTime property, so callers only ever see a
 * DateTime.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ArchivControl : XmlCommand
	{
		uint					managementUID;
		int						archivControlCommand;
		int						addData1;
		int						addData2;
		int						addData3;
		int						addData4;
		/// <summary>
		/// Held as MessagingDateTime rather than DateTime; only the constructor wraps it and only
		/// the getter unwraps it.
		/// </summary>
		MessagingDateTime		archivDateTime;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public int ArchivControlCommand		{ get { return archivControlCommand; }  }
		[SoapIgnore]
		public int AddData1					{ get { return addData1; }  }
		[SoapIgnore]
		public int AddData2					{ get { return addData2; }  }
		[SoapIgnore]
		public int AddData3					{ get { return addData3; }  }
		[SoapIgnore]
		public int AddData4					{ get { return addData4; }  }
		[SoapIgnore]
		public DateTime ArchivDateTime		{ get { return archivDateTime.DateTime; }  }
		#endregion
		
		/// <summary>
		/// This class gives AddData1 to AddData4 no meaning of its own, and none of the seven
		/// arguments is range-checked.
		/// </summary>
		public MC_ArchivControl(uint managementUID, int archivControlCommand, int addData1, int addData2, int addData3, int addData4, DateTime archivDateTime ) :
			base(XmlCommandID.MC_ArchivControl )
		{
			this.managementUID				= managementUID;
			this.archivControlCommand		= archivControlCommand;
			this.addData1					= addData1;	
			this.addData2					= addData2;	
			this.addData3					= addData3;	
			this.addData4					= addData4;	
			this.archivDateTime				= new MessagingDateTime(archivDateTime);	
		}

	}
}
