/*
 * Carries a backup destination path, an integer error code and a control instance number in a
 * serializable message tagged XmlCommandID.MC_BackupConfigError. All values are fixed at
 * construction.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_BackupConfigError : XmlCommand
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
		/// Stores all four arguments as passed: a null or empty destinationPath is accepted, and
		/// the getters return exactly what was given.
		/// </summary>
		public MC_BackupConfigError( uint managementUID, string destinationPath, int backupRestoreError, int controllInstance ) :
			base( XmlCommandID.MC_BackupConfigError )
		{
			this.managementUID				= managementUID;
			this.destinationPath			= destinationPath;
			this.backupRestoreError			= backupRestoreError;
			this.controllInstance			= controllInstance;

		}
	}
}
