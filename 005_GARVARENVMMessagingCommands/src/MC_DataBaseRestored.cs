/*
 * Carries a database type code, a DataBaseFile and a control instance number in a serializable
 * message tagged XmlCommandID.MC_DataBaseRestored. It has the same fields as MC_DataBaseDeleted,
 * with only the command ID different.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DataBaseRestored : XmlCommand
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
		/// Values are stored as passed, with no range or null checks.
		/// </summary>
		public MC_DataBaseRestored( uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, int controllInstance ) :
			base( XmlCommandID.MC_DataBaseRestored )
		{
			this.managementUID				= managementUID;
			this.dataBaseType				= dataBaseType;
			this.dataBaseFile				= dataBaseFile;
			this.controllInstance			= controllInstance;

		}
	}
}
