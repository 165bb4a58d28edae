/*
 * Reports a management UID, a device server UID and an int error value in a command tagged
 * MC_VideoBackupError. The constructor sets them once, and they are exposed read-only.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_VideoBackupError: XmlCommand
	{
		private uint managementUID;
        private uint deviceServerUID;
        /// <summary>
        /// The error int has no mapping here, so any value, including zero or a negative one, is
        /// stored.
        /// </summary>
        private int  backupServiceError;
			
		#region Properties
		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

        [SoapIgnore]
        public uint DeviceServerUID
        {
            get
            { return this.deviceServerUID; }
        }

		[SoapIgnore]
		public int BackupServiceError
		{
			get
			{ return this.backupServiceError; }
		}
		#endregion

		
		#region Constructor

		public MC_VideoBackupError(uint managementUID, uint deviceServerUID, int backupServiceError):
			base(XmlCommandID.MC_VideoBackupError)
		{
			this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.backupServiceError = backupServiceError;
		}

		#endregion
	}
}
