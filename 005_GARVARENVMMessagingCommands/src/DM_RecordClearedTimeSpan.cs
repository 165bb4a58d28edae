/*
 * Reports that a camera's recordings of one type were cleared over a time span rather than by
 * index. The constructor wraps the start and end DateTime values in MessagingDateTime objects and
 * stores them with the camera UID, recording type and clear type.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_RecordClearedTimeSpan : XmlCommand
    {
        uint cameraUID;
        int recType;
        /// <summary>
        /// The getters unwrap these through their DateTime property, so readers see plain DateTime
        /// values while the message holds the wrapper.
        /// </summary>
        MessagingDateTime fromDateTime;
        MessagingDateTime toDateTime;
        int recordingClearType;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int RecType
        {
            get { return this.recType; }
        }

        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return this.fromDateTime.DateTime; }
        }

        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return this.toDateTime.DateTime; }
        }

        [SoapIgnore]
        public int RecordingClearType
        {
            get { return this.recordingClearType; }
        }

        public DM_RecordClearedTimeSpan( uint cameraUID, int recType, DateTime fromDateTime, DateTime toDateTime, int recordingClearType )
            : base( XmlCommandID.DM_RecordClearedTimeSpan )
        {
            this.cameraUID = cameraUID;
            this.recType = recType;
            // The constructor does not check the order of the two times, so a start later than the
            // end is stored as given.
            this.fromDateTime = new MessagingDateTime( fromDateTime );
            this.toDateTime = new MessagingDateTime( toDateTime );
            this.recordingClearType = recordingClearType;
        }
    }
}
