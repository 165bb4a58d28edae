/*
 * Carries a backup destination path, an integer error code and a control instance number in a
 * serializable message tagged XmlCommandID.MC_BackupMediaFileError. Its fields match
 * MC_BackupConfigError; only the command ID differs.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_BackupMediaFileError : XmlCommand
	{
		uint				managementUID;
		string				destinationPath;
		int					backupRestoreError;
		int					controllInstance;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public string DestinationPath		{ get { return destinationPath; }}
		[SoapIgnore]
		public int BackupRestoreError		{ get { return backupRestoreError; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// Stores the arguments as passed; neither the path nor the error code is validated.
		/// </summary>
		public MC_BackupMediaFileError( uint managementUID, string destinationPath, int backupRestoreError, int controllInstance ) :
			base( XmlCommandID.MC_BackupMediaFileError )
		{
			this.managementUID				= managementUID;
			this.destinationPath			= destinationPath;
			this.backupRestoreError			= backupRestoreError;
			this.controllInstance			= controllInstance;

		}
	}
}
