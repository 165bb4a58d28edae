/*
 * Answers a recording query for one camera as an XmlCommand tagged MC_ReplyRecordsCamera. It
 * carries from and to times, a recording type, a flag for whether records are available and an
 * array of CameraRecord3 entries. Both times are wrapped in MessagingDateTime in the constructor
 * and unwrapped on read; everything else is stored as given.
 */
using GARVAREN.VM.CommonEnums;
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyRecordsCamera : XmlCommand
    {
        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID
        {
            get { return this.managementUID; }
        }

        private uint managementUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        private uint cameraUID;

        [System.Xml.Serialization.SoapIgnore]
        public DateTime RecordingFromDateTime
        {
            get { return this.recordingFromDateTime.DateTime; }
        }

        private MessagingDateTime recordingFromDateTime;

        [System.Xml.Serialization.SoapIgnore]
        public DateTime RecordingToDateTime
        {
            get { return this.recordingToDateTime.DateTime; }
        }

        private MessagingDateTime recordingToDateTime;

        [System.Xml.Serialization.SoapIgnore]
        public int RecType
        {
            get { return this.recType; }
        }

        private int recType;

        [System.Xml.Serialization.SoapIgnore]
        public bool RecordAvailable
        {
            get { return this.recordAvailable; }
        }

        /// <summary>
        /// Set independently of cameraRecords3; nothing here makes a false flag imply a null or
        /// empty array.
        /// </summary>
        private bool recordAvailable;

        [System.Xml.Serialization.SoapIgnore]
        public CameraRecord3[] CameraRecords3
        {
            get { return this.cameraRecords3; }
        }

        /// <summary>
        /// The caller's array itself, not a copy, so its elements are shared with the sender.
        /// </summary>
        private CameraRecord3[] cameraRecords3;

        public MC_ReplyRecordsCamera
            (
            uint managementUID,
            uint cameraUID,
            DateTime recordingFromDateTime,
            DateTime recordingToDateTime,
            int recType,
            bool recordAvailable,
            CameraRecord3[] cameraRecords3
            )
            : base(XmlCommandID.MC_ReplyRecordsCamera)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            // There is no check that the from time is before the to time; both are wrapped exactly
            // as passed.
            this.recordingFromDateTime = new MessagingDateTime(recordingFromDateTime);
            this.recordingToDateTime = new MessagingDateTime(recordingToDateTime);
            this.recType = recType;
            this.recordAvailable = recordAvailable;
            this.cameraRecords3 = cameraRecords3;
        }
    }
}
