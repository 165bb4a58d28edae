/*
 * Packs management, camera and display identifiers together with a metadata string into a command
 * tagged MC_ClearMetaInfoCamera. The constructor is the only writer of the four fields, and
 * getter-only properties hand them back unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ClearMetaInfoCamera: XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private string metaInfo;
        private uint displayID;
            
        #region Properties
        /// <summary>
        /// [SoapIgnore] keeps the property out of SOAP-encoded XmlSerializer output; the private
        /// field is what [Serializable] runtime serialization carries.
        /// </summary>
        [SoapIgnore]
        public uint ManagementUID
        {
            get
            { return this.managementUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get
            { return this.cameraUID; }
        }

        [SoapIgnore]
        public string MetaInfo
        {
            get
            { return this.metaInfo; }
        }

        [SoapIgnore]
        public uint DisplayID
        {
            get
            { return this.displayID; }
        }
        #endregion


        #region Constructor

        /// <summary>
        /// No argument is checked, so a null metaInfo is stored and returned as null.
        /// </summary>
        public MC_ClearMetaInfoCamera(uint managementUID, uint cameraUID, string metaInfo, uint displayID) :
            base(XmlCommandID.MC_ClearMetaInfoCamera)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.metaInfo = metaInfo;
            this.displayID = displayID;
        }

        #endregion
    }
}
