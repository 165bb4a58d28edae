/*
 * Replies with what recordings exist for a camera: three availability flags, for live, history and
 * JPEG recordings, each paired with a start time. The constructor stores the flags and wraps every
 * start time in MessagingDateTime. The getters return the flags and unwrap the dates on each read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DC_ReplyStartRecordingEvents : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        /// <summary>
        /// Each flag is independent of its paired start time; the class does not tie them together,
        /// so a date is stored and returned even when its flag is false.
        /// </summary>
        private bool liveRecordsAvailable;
        [SoapIgnore]
        public bool LiveRecordsAvailable
        {
            get { return liveRecordsAvailable; }
        }
        private MessagingDateTime startLiveRecording;
        [SoapIgnore]
        public DateTime StartLiveRecording
        {
            get { return startLiveRecording.DateTime; }
        }
        private bool historyRecordsAvailable;
        [SoapIgnore]
        public bool HistoryRecordsAvailable
        {
            get { return historyRecordsAvailable; }
        }
        private MessagingDateTime startHistoryRecording;
        [SoapIgnore]
        public DateTime StartHistoryRecording
        {
            get { return startHistoryRecording.DateTime; }
        }
        private bool jpegRecordsAvailable;
        [SoapIgnore]
        public bool JpegRecordsAvailable
        {
            get { return jpegRecordsAvailable; }
        }
        private MessagingDateTime startJpegRecording;
        [SoapIgnore]
        public DateTime StartJpegRecording
        {
            get { return startJpegRecording.DateTime; }
        }
        /// <summary>
        /// Arguments alternate between flag and start time for live, history and JPEG, in that
        /// order. Swapping two DateTime arguments would still compile, so the order matters.
        /// </summary>
        public DC_ReplyStartRecordingEvents(uint cameraUID,
            bool liveRecordsAvailable,
            DateTime startLiveRecording,
            bool historyRecordsAvailable,
            DateTime startHistoryRecording,
            bool jpegRecordsAvailable,
            DateTime startJpegRecording) : base(XmlCommandID.DC_ReplyStartRecordingEvents)
        {
            this.cameraUID = cameraUID;
            this.liveRecordsAvailable = liveRecordsAvailable;
            this.startLiveRecording = new MessagingDateTime(startLiveRecording);
            this.historyRecordsAvailable = historyRecordsAvailable;
            this.startHistoryRecording = new MessagingDateTime(startHistoryRecording);
            this.jpegRecordsAvailable = jpegRecordsAvailable;
            this.startJpegRecording = new MessagingDateTime(startJpegRecording);
        }
    }
}
