/*
 * Reports the progress of a video backup for one camera on one device server as a command tagged
 * MC_VideoBackupStatus. It pairs each total carried by MC_VideoBackupPrepare with a done counter
 * for cameras, files, megabytes and time, and adds an int backup state. All thirteen values are
 * set only by the constructor and returned unchanged.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_VideoBackupStatus: XmlCommand
	{
		private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint totalCameraBackups;
        /// <summary>
        /// Each done value is kept apart from its total, with no check that done is at most total.
        /// A reader that computes remaining work with uint subtraction gets a wrapped value when
        /// done is larger. For example, totalMB 100 minus doneMB 101 gives 4294967295 in unchecked
        /// arithmetic.
        /// </summary>
        private uint doneCameraBackups;
        private uint totalVideoFiles;
        private uint doneVideoFiles;
        private uint totalMB;
        private uint doneMB;
        private uint totalBackupTimeMin;
        private uint totalBackupTimeMax;
        /// <summary>
        /// A single done time stands against both totalBackupTimeMin and totalBackupTimeMax. For
        /// example, doneBackupTime 10 with a range of 20 to 30 leaves between 10 and 20 still to
        /// go.
        /// </summary>
        private uint doneBackupTime;
        /// <summary>
        /// backupState is a plain int with no defined values in this class.
        /// </summary>
        private int  backupState;
		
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
        public uint CameraUID
        {
            get
            { return this.cameraUID; }
        }

		[SoapIgnore]
        public uint TotalCameraBackups
		{
			get
			{ return this.totalCameraBackups; }
		}

        [SoapIgnore]
        public uint DoneCameraBackups
        {
            get
            { return this.doneCameraBackups; }
        }

		[SoapIgnore]
        public uint TotalVideoFiles
        {
            get
            { return this.totalVideoFiles; }
        }

        [SoapIgnore]
        public uint DoneVideoFiles
        {
            get
            { return this.doneVideoFiles; }
        }

		[SoapIgnore]
        public uint TotalMB
        {
            get
            { return this.totalMB; }
        }

        [SoapIgnore]
        public uint DoneMB
        {
            get
            { return this.doneMB; }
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

        [SoapIgnore]
        public uint DoneBackupTime
        {
            get
            { return this.doneBackupTime; }
        }

		[SoapIgnore]
        public int BackupState
		{
			get
			{ return this.backupState; }
		}
        #endregion

		
		#region Constructor

        /// <summary>
        /// Thirteen parameters, twelve of them uint, mean a swapped pair such as doneMB and totalMB
        /// still compiles, so argument order must match the fields.
        /// </summary>
        public MC_VideoBackupStatus(uint managementUID, uint deviceServerUID, uint cameraUID, uint totalCameraBackups, uint doneCameraBackups, uint totalVideoFiles, uint doneVideoFiles, uint totalMB, uint doneMB, uint totalBackupTimeMin, uint totalBackupTimeMax, uint doneBackupTime, int backupState):
            base(XmlCommandID.MC_VideoBackupStatus)
		{
			this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
			this.cameraUID = cameraUID;
			this.totalCameraBackups = totalCameraBackups;
            this.doneCameraBackups = doneCameraBackups;
            this.totalVideoFiles = totalVideoFiles;
            this.doneVideoFiles = doneVideoFiles;
			this.totalMB = totalMB;
            this.doneMB = doneMB;
            this.totalBackupTimeMin = totalBackupTimeMin;
            this.totalBackupTimeMax = totalBackupTimeMax;
            this.doneBackupTime = doneBackupTime;
			this.backupState = backupState;
		}

		#endregion
	}
}
