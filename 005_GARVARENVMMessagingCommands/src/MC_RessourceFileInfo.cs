/*
 * Pairs a management UID and an int file kind with an ImageInfo in a command tagged
 * MC_RessourceFileInfo. The constructor fixes the three values, and they are read back unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_RessourceFileInfo : XmlCommand
    {
        private uint managementUID;
        /// <summary>
        /// fileKind is a plain int with no check in this class, and fileInfo is stored as passed,
        /// including null.
        /// </summary>
        private int  fileKind;
        private ImageInfo fileInfo;
            
        #region Properties
        [SoapIgnore]
        public uint ManagementUID
        {
            get
            { return this.managementUID; }
        }

        [SoapIgnore]
        public int FileKind
        {
            get
            { return this.fileKind; }
        }

        [SoapIgnore]
        public ImageInfo FileInfo
        {
            get
            { return this.fileInfo; }
        }
        #endregion


        #region Constructor

        public MC_RessourceFileInfo(uint managementUID, int fileKind, ImageInfo fileInfo) :
            base(XmlCommandID.MC_RessourceFileInfo)
        {
            this.managementUID = managementUID;
            this.fileKind = fileKind;
            this.fileInfo = fileInfo;
        }

        #endregion
    }
}
