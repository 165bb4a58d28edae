/*
 * Asks to open a camera's recording archive. Besides the camera UID, handle and destination
 * endpoint, it carries WAN settings, a recording type and a start position given as file date,
 * file index and picture index. The constructor copies each argument into a private field,
 * wrapping the date in MessagingDateTime. The SoapIgnore-marked getters hand the values back, and
 * FileDateTime unwraps the date on each read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_OpenArchive : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        private uint archiveHandle;
        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }
        private string destinationIP;
        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        private int destinationPort;
        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        /// <summary>
        /// The flag and wanTransferRate are stored independently; nothing here ties the rate to the
        /// flag, so a rate is kept even when WAN mode is off.
        /// </summary>
        private bool wanModeActive;
        [SoapIgnore]
        public bool WanModeActive
        {
            get { return wanModeActive; }
        }
        private uint wanTransferRate;
        [SoapIgnore]
        public uint WanTransferRate
        {
            get { return wanTransferRate; }
        }
        /// <summary>
        /// Plain int with no range check; the same int field appears in CD_RequestRecordingEvents
        /// and CD_RequestRecordingJpeg.
        /// </summary>
        private int recType;
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        private MessagingDateTime fileDateTime;
        [SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
        }
        /// <summary>
        /// Both indices are stored as given; zero is an ordinary value here.
        /// </summary>
        private uint recordingFileIndex;
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        private uint recordingPicIndex;
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        /// <summary>
        /// Recording Archiv öffnen
        /// </summary>
        public CD_OpenArchive(uint cameraUID,
            uint archiveHandle,
            string destinationIP,
            int destinationPort,
            bool wanModeActive,
            uint wanTransferRate,
            int recType,
            DateTime fileDateTime,
            uint recordingFileIndex,
            uint recordingPicIndex) : base(XmlCommandID.CD_OpenArchive)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.wanModeActive = wanModeActive;
            this.wanTransferRate = wanTransferRate;
            this.recType = recType;
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
        }
    }
}
