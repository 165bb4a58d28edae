/*
 * Carries a database type code, a DataBaseFile, an integer error code and a control instance
 * number in a serializable message tagged XmlCommandID.MC_BackupDataBaseError. The constructor
 * fills private fields that get-only properties expose unchanged.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_BackupDataBaseError : XmlCommand
	{
		uint				managementUID;
		int					dataBaseType;
		/// <summary>
		/// Kept as the DataBaseFile passed in and returned as is by the DataBaseFile property.
		/// </summary>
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
		/// No checks: dataBaseType and backupRestoreError are plain ints with any value allowed,
		/// and dataBaseFile may be null.
		/// </summary>
		public MC_BackupDataBaseError( uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, int backupRestoreError, int controllInstance ) :
			base( XmlCommandID.MC_BackupDataBaseError )
		{
			this.managementUID				= managementUID;
			this.dataBaseType				= dataBaseType;
			this.dataBaseFile				= dataBaseFile;
			this.backupRestoreError			= backupRestoreError;
			this.controllInstance			= controllInstance;

		}
	}
}
