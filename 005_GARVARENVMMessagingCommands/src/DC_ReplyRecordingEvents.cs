/*
 * Answers a recording-events request with the camera, request date, recording type, recording
 * start and an array of RecordingEvent. The array is kept inside the object in the form returned
 * by Compression.Compress and is expanded again only when RecordingEvents is read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DC_ReplyRecordingEvents : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        private MessagingDateTime requestDate;
        [SoapIgnore]
        public DateTime RequestDate
        {
            get { return requestDate.DateTime; }
        }
        private int recType;
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        private MessagingDateTime startRecording;
        [SoapIgnore]
        public DateTime StartRecording
        {
            get { return startRecording.DateTime; }
        }
        /// <summary>
        /// Typed as object so it can hold either the value from Compression.Compress or a plain
        /// RecordingEvent array.
        /// </summary>
        private object recordingEvents;
        [SoapIgnore]
        public RecordingEvent[] RecordingEvents
        {
            get
            { 
                // Anything other than byte[] is cast straight to RecordingEvent[]. A byte[] is
                // decompressed, and because nothing is cached, each read repeats the
                // decompression.
                if (!(recordingEvents is byte[]))
                    return (RecordingEvent[])recordingEvents;
                return (RecordingEvent[])Compression.Decompress((byte[])recordingEvents);
            }
        }
        public DC_ReplyRecordingEvents(uint cameraUID,
            DateTime requestDate,
            int recType,
            DateTime startRecording,
            RecordingEvent[] recordingEvents) : base(XmlCommandID.DC_ReplyRecordingEvents)
        {
            this.cameraUID = cameraUID;
            this.requestDate = new MessagingDateTime(requestDate);
            this.recType = recType;
            this.startRecording = new MessagingDateTime(startRecording);
            // Compression happens once here, at construction; the uncompressed array passed in is
            // not kept by this object.
            this.recordingEvents = Compression.Compress(recordingEvents);
        }
    }
}
