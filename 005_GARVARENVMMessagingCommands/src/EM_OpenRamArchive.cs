/*
 * Requests that a RAM archive be opened for one camera. The constructor gives the XmlCommand base
 * the fixed EM_OpenRamArchive id and stores the camera UID, archive handle, destination IP and
 * port, WAN mode flag and rate, and an int RAM type. Unlike EM_OpenArchive, it carries no device
 * server UID, time or file index. Every field is set once and read through a getter.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_OpenRamArchive : XmlCommand
    {
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;
        private bool wanModeActive;
        private uint wanTransferRate;

        /// <summary>
        /// Any int is stored unchanged; no range is checked.
        /// </summary>
        private int ramType;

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
        public int RamType
        {
            get { return ramType; }
        }

        /// <summary>
        /// wanTransferRate is kept even when wanModeActive is false, and destinationIP may be null.
        /// </summary>
        public EM_OpenRamArchive(uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort,
                                 bool wanModeActive, uint wanTransferRate, int ramType) : base(XmlCommandID.EM_OpenRamArchive)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.wanModeActive = wanModeActive;
            this.wanTransferRate = wanTransferRate;
            this.ramType = ramType;
        }
    }
}
