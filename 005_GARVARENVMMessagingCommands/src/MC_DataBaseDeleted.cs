/*
 * Carries a database type code, a DataBaseFile and a control instance number in a serializable
 * message tagged XmlCommandID.MC_DataBaseDeleted. The constructor stores them unchanged, and
 * read-only properties return them.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DataBaseDeleted : XmlCommand
	{
		uint				managementUID;
		int					dataBaseType;
		DataBaseFile		dataBaseFile;
		int					controllInstance;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public int DataBaseType				{ get { return dataBaseType; } }
		[SoapIgnore]
		public DataBaseFile DataBaseFile	{ get { return dataBaseFile; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// No argument is checked; a null dataBaseFile is stored and later returned by the
		/// DataBaseFile property.
		/// </summary>
		public MC_DataBaseDeleted( uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, int controllInstance ) :
			base( XmlCommandID.MC_DataBaseDeleted )
		{
			this.managementUID				= managementUID;
			this.dataBaseType				= dataBaseType;
			this.dataBaseFile				= dataBaseFile;
			this.controllInstance			= controllInstance;

		}
	}
}
