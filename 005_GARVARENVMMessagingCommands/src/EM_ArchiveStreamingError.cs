/*
 * Reports a failed archive stream to one client. The constructor passes the fixed
 * EM_ArchiveStreamingError id to the XmlCommand base and stores the client ident, camera UID,
 * archive handle, token, an int error code and an overload flag. Only the constructor writes the
 * fields and each property returns one, so the object does not change after construction.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_ArchiveStreamingError : XmlCommand
    {
        private int clientIdent;
        private uint cameraUID;
        private int archiveHandle;
        private string token;
        /// <summary>
        /// A raw int code with no check; overload is a separate bool, so the two are stored
        /// independently.
        /// </summary>
        private int archiveError;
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
        public int ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string Token
        {
            get { return token; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ArchiveError
        {
            get { return archiveError; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool Overload
        {
            get { return overload; }
        }

        public EM_ArchiveStreamingError(int clientIdent, uint cameraUID, int archiveHandle, string token, int archiveError,
                       bool overload) : base(XmlCommandID.EM_ArchiveStreamingError)
        {
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.token = token;
            this.archiveError = archiveError;
            this.overload = overload;
        }
    }
}
