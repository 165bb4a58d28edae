/*
 * Carries one archive playback instruction for one camera as a message object. The constructor
 * copies each argument into a private field, and each read-only property returns its field, so no
 * member of the class changes the values after construction. The properties are marked SoapIgnore,
 * so SOAP-encoded XmlSerializer mappings leave them out, while formatters that honour
 * [Serializable] work on the private fields.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_ArchiveCommand : XmlCommand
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
        /// Kept as a raw int; the class gives it no meaning and checks no range.
        /// </summary>
        private int archiveCommand;
        [SoapIgnore]
        public int ArchiveCommand
        {
            get { return archiveCommand; }
        }
        private float playSpeed;
        [SoapIgnore]
        public float PlaySpeed
        {
            get { return playSpeed; }
        }
        private bool replayLoop;
        [SoapIgnore]
        public bool ReplayLoop
        {
            get { return replayLoop; }
        }
        private uint recordingFileIndex;
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        private uint recordingPicIndex;
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        /// <summary>
        /// Stored as MessagingDateTime; PicDateTime unwraps it through its DateTime member on every
        /// read.
        /// </summary>
        private MessagingDateTime picDateTime;
        [SoapIgnore]
        public DateTime PicDateTime
        {
            get { return picDateTime.DateTime; }
        }
        /// <summary>
        /// No validation happens here; the base call hands XmlCommandID.CD_ArchiveCommand to
        /// XmlCommand.
        /// </summary>
        public CD_ArchiveCommand(uint cameraUID,
            uint archiveHandle,
            int archiveCommand,
            float playSpeed,
            bool replayLoop,
            uint recordingFileIndex,
            uint recordingPicIndex,
            DateTime picDateTime) : base(XmlCommandID.CD_ArchiveCommand)
        {
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.archiveCommand = archiveCommand;
            this.playSpeed = playSpeed;
            this.replayLoop = replayLoop;
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.picDateTime = new MessagingDateTime(picDateTime);
        }
    }
}
