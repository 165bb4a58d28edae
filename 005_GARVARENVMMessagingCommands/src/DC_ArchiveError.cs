/*
 * Reports an error for one camera's archive, identified by camera UID and archive handle, with the
 * error given as an int code. The values are set in the constructor and read back through getters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DC_ArchiveError : XmlCommand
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
        /// Stored as a raw int code; this class gives the code no mapping.
        /// </summary>
        private int archiveError;
        [SoapIgnore]
        public int ArchiveError
        {
            get { return archiveError; }
        }
        public DC_ArchiveError(uint cameraUID, uint archiveHandle, int archiveError) : base(XmlCommandID.DC_ArchiveError)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.archiveError = archiveError;
        }
    }
}
