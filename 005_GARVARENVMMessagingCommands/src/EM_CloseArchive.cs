/*
 * Closes an archive stream. The constructor passes the fixed EM_CloseArchive id to the XmlCommand
 * base and stores the camera UID, archive handle, destination IP and destination port. The fields
 * are written only there and are read through the getters.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_CloseArchive : XmlCommand
    {
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;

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

        /// <summary>
        /// destinationIP may be null and destinationPort any int; neither is checked.
        /// </summary>
        public EM_CloseArchive(uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort) : base(XmlCommandID.EM_CloseArchive)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
        }
    }
}
