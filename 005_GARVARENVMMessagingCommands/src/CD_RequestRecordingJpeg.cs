/*
 * Requests one recorded JPEG picture of a camera, located by recording type, file date, file index
 * and picture index. The constructor stores these values and the SoapIgnore-marked getters return
 * them.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_RequestRecordingJpeg : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        private int recType;
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        /// <summary>
        /// Wrapped in MessagingDateTime on construction and converted back by FileDateTime on every
        /// read.
        /// </summary>
        private MessagingDateTime fileDateTime;
        [SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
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
        /// The same five locating values reappear as fields of DC_ReplyRecordingJpeg, so a reply
        /// can carry the position it answers.
        /// </summary>
        public CD_RequestRecordingJpeg(uint cameraUID,
            int recType,
            DateTime fileDateTime,
            uint recordingFileIndex,
            uint recordingPicIndex) : base(XmlCommandID.CD_RequestRecordingJpeg)
        {
            this.cameraUID = cameraUID;
            this.recType = recType;
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
        }
    }
}
