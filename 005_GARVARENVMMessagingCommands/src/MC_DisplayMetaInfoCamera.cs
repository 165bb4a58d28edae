/*
 * Packs management, camera and display identifiers with a metadata string into a command tagged
 * MC_DisplayMetaInfoCamera. Its fields, properties and constructor match MC_ClearMetaInfoCamera
 * one for one. Only the ID passed to the base differs, so that ID is the one thing that separates
 * the two payloads.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_DisplayMetaInfoCamera: XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private string metaInfo;
        private uint displayID;
            
        #region Properties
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
        /// metaInfo is stored without a null or empty check.
        /// </summary>
        public MC_DisplayMetaInfoCamera(uint managementUID, uint cameraUID, string metaInfo, uint displayID) :
            base(XmlCommandID.MC_DisplayMetaInfoCamera)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.metaInfo = metaInfo;
            this.displayID = displayID;
        }

        #endregion
    }
}
