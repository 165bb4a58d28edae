/*
 * Asks to close one camera's recording archive, identified by camera UID and archive handle,
 * together with the destination IP and port. All four values are set once in the constructor and
 * read back through SoapIgnore-marked getters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_CloseArchive : XmlCommand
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
        /// <summary>
        /// Held as the string passed in, with no parsing or null check; the port beside it is
        /// likewise unchecked.
        /// </summary>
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
        /// Recording Archiv schließen
        /// </summary>
        public CD_CloseArchive(uint cameraUID,
            uint archiveHandle,
            string destinationIP,
            int destinationPort) : base(XmlCommandID.CD_CloseArchive)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
        }
    }
}
