/*
 * Reports a video streaming problem to one client. The constructor passes the fixed
 * EM_StreamingError id to the XmlCommand base and stores the client ident, camera UID, video
 * handle and token. It also stores two flags, one for a streaming error and one for overload. The
 * fields are written only there, so the message is read-only.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_StreamingError : XmlCommand
    {
        private int clientIdent;
        private uint cameraUID;
        private int videoHandle;
        private string token;
        /// <summary>
        /// Unlike EM_ArchiveStreamingError, the error here is a bool rather than an int code, so it
        /// carries no detail beyond yes or no.
        /// </summary>
        private bool streamingError;
        private bool overload;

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
        public int VideoHandle
        {
            get { return videoHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string Token
        {
            get { return token; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool StreamingError
        {
            get { return streamingError; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool Overload
        {
            get { return overload; }
        }

        public EM_StreamingError(int clientIdent, uint cameraUID, int videoHandle, string token, bool streamingError,
            bool overload) : base(XmlCommandID.EM_StreamingError)
        {
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
            this.videoHandle = videoHandle;
            this.token = token;
            this.streamingError = streamingError;
            this.overload = overload;
        }
    }
}
