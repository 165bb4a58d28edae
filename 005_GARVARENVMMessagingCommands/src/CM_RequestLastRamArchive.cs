/*
 * Packages a request as an XmlCommand tagged CM_RequestLastRamArchive. It refers to an archive by
 * camera UID and archive handle under a management UID, together with a recording type. Unlike
 * CM_OpenRamArchive, it carries no destination, WAN or port settings.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Beschreibung für CM_RequestLastRamArchive.
    /// </summary>
    [Serializable()]
    public class CM_RequestLastRamArchive : XmlCommand
    {
        private uint managementUID = 0;
        private uint cameraUID = 0;
        /// <summary>
        /// This is the same handle type used by the open-archive commands, and any uint, including
        /// zero, is stored.
        /// </summary>
        private uint archiveHandle = 0;
        /// <summary>
        /// The field is named recType, as in the timed and clear commands, not ramType as in
        /// CM_OpenRamArchive.
        /// </summary>
        private int recType = 0;

        [SoapIgnore]
        public uint ManagementUID
        {
            get
            {
                return this.managementUID;
            }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get
            {
                return this.cameraUID;
            }
        }

        [SoapIgnore]
        public uint ArchiveHandle
        {
            get
            {
                return this.archiveHandle;
            }
        }

        [SoapIgnore]
        public int RecType
        {
            get
            {
                return this.recType;
            }
        }

        public CM_RequestLastRamArchive(uint managementUID, uint cameraUID, uint archiveHandle, int recType) : 
            base(XmlCommandID.CM_RequestLastRamArchive)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.recType = recType;
        }
    }
}
