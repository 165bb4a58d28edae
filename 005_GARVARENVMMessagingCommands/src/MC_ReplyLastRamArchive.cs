/*
 * Carries a camera UID, an archive handle, an integer recording type and a CameraRecord2 in a
 * serializable message tagged XmlCommandID.MC_ReplyLastRamArchive. The constructor stores the five
 * arguments without checks, and read-only properties return them.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyLastRamArchive : XmlCommand
	{
		uint					managementUID;
		uint					cameraUID;
		uint					archiveHandle;
		int						recType;
		CameraRecord2			cameraRecord2;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public uint CameraUID				{ get { return cameraUID; } }
		[SoapIgnore]
		public uint ArchiveHandle			{ get { return archiveHandle; } }
		[SoapIgnore]
		public int RecType					{ get { return recType; } }
		[SoapIgnore]
		public CameraRecord2 CameraRecord2	{ get { return cameraRecord2; } }
		#endregion
		
		/// <summary>
		/// cameraUID and archiveHandle are both uint and sit next to each other, so swapping them
		/// compiles. A null cameraRecord2 is accepted.
		/// </summary>
		public MC_ReplyLastRamArchive(uint managementUID, uint cameraUID, uint archiveHandle, int recType, CameraRecord2 cameraRecord2) :
			base(XmlCommandID.MC_ReplyLastRamArchive )
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.archiveHandle				= archiveHandle;	
			this.recType					= recType;
			this.cameraRecord2				= cameraRecord2;			
		}

	}
}
