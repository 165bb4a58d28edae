/*
 * Holds backup totals for one device server in a command tagged MC_VideoBackupPrepare, with
 * management and device server UIDs. The totals are camera backups, video files, megabytes, and a
 * minimum and maximum backup time. All seven values are uints fixed by the constructor.
 * MC_VideoBackupPrepared has the same totals without deviceServerUID.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_VideoBackupPrepare: XmlCommand
	{
		private uint managementUID;
        private uint deviceServerUID;
        private uint totalCameraBackups;
        private uint totalVideoFiles;
        private uint totalMB;
        /// <summary>
        /// Min and max are stored independently, and the class does not check that min is at most
        /// max, so 30 and 20 would be kept as given.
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
        public uint DeviceServerUID
        {
            get
            { return this.deviceServerUID; }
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
        /// With six adjacent uint parameters, a swapped pair such as totalMB and totalVideoFiles
        /// still compiles and is stored silently.
        /// </summary>
        public MC_VideoBackupPrepare(uint managementUID, uint deviceServerUID, uint totalCameraBackups, uint totalVideoFiles, uint totalMB, uint totalBackupTimeMin, uint totalBackupTimeMax):
            base(XmlCommandID.MC_VideoBackupPrepare)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.totalCameraBackups = totalCameraBackups;
			this.totalVideoFiles = totalVideoFiles;
			this.totalMB = totalMB;
			this.totalBackupTimeMin = totalBackupTimeMin;
			this.totalBackupTimeMax = totalBackupTimeMax;
		}

		#endregion
	}
}
