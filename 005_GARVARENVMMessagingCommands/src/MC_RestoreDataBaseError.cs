/*
 * Carries a database type code, a DataBaseFile, an integer error code and a control instance
 * number in a serializable message tagged XmlCommandID.MC_RestoreDataBaseError. It has the same
 * fields as MC_BackupDataBaseError, with only the command ID different.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_RestoreDataBaseError : XmlCommand
	{
		uint				managementUID;
		int					dataBaseType;
		DataBaseFile		dataBaseFile;
		int					backupRestoreError;
		int					controllInstance;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public int DataBaseType				{ get { return dataBaseType; } }
		[SoapIgnore]
		public DataBaseFile DataBaseFile	{ get { return dataBaseFile; } }
		[SoapIgnore]
		public int BackupRestoreError		{ get { return backupRestoreError; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// dataBaseType, backupRestoreError and controllInstance are all int, so misordering them
		/// compiles. No argument is validated.
		/// </summary>
		public MC_RestoreDataBaseError( uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, int backupRestoreError, int controllInstance ) :
			base( XmlCommandID.MC_RestoreDataBaseError )
		{
			this.managementUID				= managementUID;
			this.dataBaseType				= dataBaseType;
			this.dataBaseFile				= dataBaseFile;
			this.backupRestoreError			= backupRestoreError;
			this.controllInstance			= controllInstance;

		}
	}
}
