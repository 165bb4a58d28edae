/*
 * Requests that an archive recording be opened for one camera. The constructor passes the fixed
 * EM_OpenArchive id to the XmlCommand base and copies eleven values: device server and camera
 * UIDs, the archive handle, destination IP and port, a WAN mode flag with transfer rate, a
 * recording type, the file time, and the file and picture indices. The file time is wrapped in a
 * MessagingDateTime, and FileDateTime unwraps it on read. No setter exists, so the request is
 * fixed once constructed.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_OpenArchive : XmlCommand
    {
        private uint deviceServerUID;
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;
        /// <summary>
        /// wanTransferRate is stored even when wanModeActive is false; the two are not tied
        /// together here.
        /// </summary>
        private bool wanModeActive;
        private uint wanTransferRate;
        private int recType;
        /// <summary>
        /// Only the wrapped form is kept; the DateTime argument itself is not stored.
        /// </summary>
        private MessagingDateTime fileDateTime;
        private uint recordingFileIndex;
        private uint recordingPicIndex;

        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool WanModeActive
        {
            get { return wanModeActive; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint WanTransferRate
        {
            get { return wanTransferRate; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }

        /// <summary>
        /// Nothing is validated: a null destinationIP, any port, and any index pair are all kept as
        /// passed.
        /// </summary>
        public EM_OpenArchive(uint deviceServerUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort,
                              bool wanModeActive, uint wanTransferRate, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex) : base(XmlCommandID.EM_OpenArchive)
        {
            this.deviceServerUID = deviceServerUID;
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
