/*
 * Reports an opened archive for a camera: the handle plus the video type and frame size. All of
 * these are stored by the constructor and exposed through read-only SoapIgnore-marked properties.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DC_ArchiveOpened : XmlCommand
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
        private int videoType;
        [SoapIgnore]
        public int VideoType
        {
            get { return videoType; }
        }
        /// <summary>
        /// Width and height are unsigned and unchecked, so a zero size passes through as given.
        /// </summary>
        private uint videoWidth;
        [SoapIgnore]
        public uint VideoWidth
        {
            get { return videoWidth; }
        }
        private uint videoHeight;
        [SoapIgnore]
        public uint VideoHeight
        {
            get { return videoHeight; }
        }
        /// <summary>
        /// Arguments are copied without validation; the base call passes
        /// XmlCommandID.DC_ArchiveOpened to XmlCommand.
        /// </summary>
        public DC_ArchiveOpened(int clientIdent, uint cameraUID, uint archiveHandle, int videoType, uint videoWidth, uint videoHeight) : base(XmlCommandID.DC_ArchiveOpened)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.videoType = videoType;
            this.videoWidth = videoWidth;
            this.videoHeight = videoHeight;
        }
    }
}
