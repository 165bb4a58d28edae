/*
 * Returns one recorded picture for a camera. It repeats the locating values of the request
 * (recording type, file date, file index and picture index) and adds a JPEG flag, the image bytes
 * and an SVG overlay string. The constructor stores each value, wrapping the date in
 * MessagingDateTime, and the getters return them.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DC_ReplyRecordingJpeg : XmlCommand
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
        /// Carried separately from jpegImage; the class does not compare the flag with whether an
        /// image was supplied.
        /// </summary>
        private bool jpegUsed;
        [SoapIgnore]
        public bool JPEGUsed
        {
            get { return jpegUsed; }
        }
        private byte[] jpegImage;
        [SoapIgnore]
        public byte[] JPEGImage
        {
            get { return jpegImage; }
        }
        /// <summary>
        /// Kept as passed; null or empty is accepted.
        /// </summary>
        private string svgOverlay;
        [SoapIgnore]
        public string SVGOverlay
        {
            get { return svgOverlay; }
        }
        public DC_ReplyRecordingJpeg(uint cameraUID,
            int recType,
            DateTime fileDateTime,
            uint recordingFileIndex,
            uint recordingPicIndex,
            bool jpegUsed,
            byte[] jpegImage,
            string svgOverlay) : base(XmlCommandID.DC_ReplyRecordingJpeg)
        {
            this.cameraUID = cameraUID;
            this.recType = recType;
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.jpegUsed = jpegUsed;
            // The array reference is stored as passed, so the getter returns that same array and
            // later changes to its contents show through.
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
        }
    }
}
