/*
 * Answers a video streaming request for one client. The constructor hands the fixed
 * EM_StreamingResponse id to the XmlCommand base and stores the client ident, camera UID, source
 * IP and port, video handle and token. It mirrors EM_ArchivStreamingResponse field for field,
 * except that the handle is a video handle. Nothing is written after construction.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_StreamingResponse : XmlCommand
    {
        private int clientIdent;
        private uint cameraUID;
        private string sourceIP;
        private int sourcePort;
        private int videoHandle;
        private string token;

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
        public int VideoHandle
        {
            get { return videoHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string Token
        {
            get { return token; }
        }

        /// <summary>
        /// No argument is checked; a null sourceIP or token is stored and returned as null by its
        /// getter.
        /// </summary>
        public EM_StreamingResponse(int clientIdent, uint cameraUID, string sourceIP, int sourcePort, int videoHandle, string token): base(XmlCommandID.EM_StreamingResponse)
        {
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
            this.sourceIP = sourceIP;
            this.sourcePort = sourcePort;
            this.videoHandle = videoHandle;
            this.token = token;
        }
    }
}
