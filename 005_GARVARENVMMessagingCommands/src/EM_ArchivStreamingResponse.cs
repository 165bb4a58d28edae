/*
 * Carries the reply to an archive streaming request. The constructor hands the fixed
 * EM_ArchivStreamingResponse id to the XmlCommand base and fills six private fields that nothing
 * else writes. Each property returns one of those fields, so the message is read-only once built.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_ArchivStreamingResponse : XmlCommand
    {
        private int clientIdent;
        private uint cameraUID;
        private string sourceIP;
        private int sourcePort;
        private int archiveHandle;
        private string token;

        /// <summary>
        /// SoapIgnore on each getter keeps these properties out of XmlSerializer's SOAP-encoded
        /// mapping; under [Serializable] the private fields carry the data.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public int ClientIdent
        {
            get { return clientIdent; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string SourceIP
        {
            get { return sourceIP; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int SourcePort
        {
            get { return sourcePort; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string Token
        {
            get { return token; }
        }

        /// <summary>
        /// No argument is checked: a null sourceIP or token, or a port outside 0 to 65535, is
        /// stored as given.
        /// </summary>
        public EM_ArchivStreamingResponse(int clientIdent, uint cameraUID, string sourceIP, int sourcePort,
            int archiveHandle, string token) : base(XmlCommandID.EM_ArchivStreamingResponse)
        {
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
            this.sourceIP = sourceIP;
            this.sourcePort = sourcePort;
            this.archiveHandle = archiveHandle;
            this.token = token;
        }
    }
}
