/*
 * Holds backup totals with a management UID in a command tagged MC_VideoBackupPrepared: camera
 * backups, video files, megabytes, and a minimum and maximum backup time. It matches
 * MC_VideoBackupPrepare except that it carries no device server UID. The constructor fixes all the
 * values.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_VideoBackupPrepared: XmlCommand
	{
		private uint managementUID;
        private uint totalCameraBackups;
        private uint totalVideoFiles;
        private uint totalMB;
        /// <summary>
        /// totalBackupTimeMin and totalBackupTimeMax are not compared, so a minimum larger than the
        /// maximum is stored as given.
        /// </summary>
        private uint totalBackupTimeMin;
        private uint totalBackupTimeMax;
		
        #region Properties
		[SoapIgnore]
        public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
        public uint TotalCameraBackups
		{
			get
			{ return this.totalCameraBackups; }
		}

		[SoapIgnore]
        public uint TotalVideoFiles
        {
            get
            { return this.totalVideoFiles; }
        }

		[SoapIgnore]
        public uint TotalMB
        {
            get
            { return this.totalMB; }
        }

        [SoapIgnore]
        public uint TotalBackupTimeMin
        {
            get
            { return this.totalBackupTimeMin; }
        }

        [SoapIgnore]
        public uint TotalBackupTimeMax
        {
            get
            { return this.totalBackupTimeMax; }
        }
        #endregion

		
		#region Constructor

        /// <summary>
        /// Five uint totals sit side by side in the parameter list, so argument order must follow
        /// the field order to avoid silent swaps.
        /// </summary>
        public MC_VideoBackupPrepared(uint managementUID, uint totalCameraBackups, uint totalVideoFiles, uint totalMB, uint totalBackupTimeMin, uint totalBackupTimeMax):
            base(XmlCommandID.MC_VideoBackupPrepared)
		{
			this.managementUID = managementUID;
			this.totalCameraBackups = totalCameraBackups;
			this.totalVideoFiles = totalVideoFiles;
			this.totalMB = totalMB;
			this.totalBackupTimeMin = totalBackupTimeMin;
			this.totalBackupTimeMax = totalBackupTimeMax;
		}

		#endregion
	}
}
