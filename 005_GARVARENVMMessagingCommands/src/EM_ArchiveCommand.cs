/*
 * Builds a command for playback of an archive for one camera. The constructor passes the fixed
 * EM_ArchiveCommand id to the XmlCommand base and copies the handle, command code, play speed,
 * loop flag and the file and picture indices into private fields. It also wraps the picture time
 * in a MessagingDateTime. The properties only read those fields, so an instance never changes
 * after construction.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_ArchiveCommand : XmlCommand
    {
        private uint cameraUID;
        private uint archiveHandle;
        private int archiveCommand;
        /// <summary>
        /// Kept as given; a zero or negative speed is not rejected here.
        /// </summary>
        private float playSpeed;
        private bool replayLoop;
        private uint recordingFileIndex;
        private uint recordingPicIndex;
        /// <summary>
        /// Stored as a MessagingDateTime rather than a DateTime; PicDateTime unwraps it through its
        /// DateTime member on every read.
        /// </summary>
        private MessagingDateTime picDateTime;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ArchiveCommand
        {
            get { return archiveCommand; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public float PlaySpeed
        {
            get { return playSpeed; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool ReplayLoop
        {
            get { return replayLoop; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public System.DateTime PicDateTime
        {
            get { return picDateTime.DateTime; }
        }

        /// <summary>
        /// archiveCommand is stored as a raw int with no range check, so any code value reaches the
        /// receiver unchanged.
        /// </summary>
        public EM_ArchiveCommand(uint cameraUID, uint archiveHandle, int archiveCommand, float playSpeed,
                                 bool replayLoop, uint recordingFileIndex, uint recordingPicIndex,
                                 DateTime picDateTime) : base(XmlCommandID.EM_ArchiveCommand)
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
