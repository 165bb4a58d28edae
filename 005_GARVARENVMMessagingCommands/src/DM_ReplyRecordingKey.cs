/*
 * Answers a client's recording request with the positions needed to reach recorded material. It
 * holds the client identifier, camera UID, recording command, request time and recording type. It
 * then holds four groups of file time, file index and picture index, for the live position, the
 * live start, a history position and a JPEG position. Last come the alert key, sub-key, text key,
 * time, device type and UID, and alert type. The constructor passes DM_ReplyRecordingKey to the
 * base class and wraps each of the seven DateTime arguments in a MessagingDateTime. Each DateTime
 * getter unwraps one of these wrappers through its DateTime property.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_ReplyRecordingKey : XmlCommand
    {
        /// <summary>
        /// The client identifier is echoed back unchanged; it is not used anywhere in this class.
        /// </summary>
        int clientIdent;
        uint cameraUID;
        int recordingCommand;
        MessagingDateTime recordingDateTime;
        int recType;
        /// <summary>
        /// Live position: the time of the current file, with its file index and the picture index
        /// within it.
        /// </summary>
        MessagingDateTime fileDateTimeLive;
        uint recordingFileIndexLive;
        uint recordingPicIndexLive;

        /// <summary>
        /// Live start position: unlike the other groups it also has its own recording time, ahead
        /// of the file time and the two indices.
        /// </summary>
        MessagingDateTime recordingDateTimeLiveStart;
        MessagingDateTime fileDateTimeLiveStart;
        uint recordingFileIndexLiveStart;
        uint recordingPicIndexLiveStart;

        /// <summary>
        /// History position: a file time with file and picture indices, in the same layout as the
        /// live group.
        /// </summary>
        MessagingDateTime fileDateTimeHistory;
        uint recordingFileIndexHistory;
        uint recordingPicIndexHistory;

        /// <summary>
        /// JPEG position: a file time with file and picture indices, in the same layout as the
        /// other groups.
        /// </summary>
        MessagingDateTime fileDateTimeJpeg;
        uint recordingFileIndexJpeg;
        uint recordingPicIndexJpeg;

        /// <summary>
        /// The alert is identified by a long key, a long sub-key and a string key, plus its time,
        /// device type, device UID and alert type.
        /// </summary>
        long alertKey;
        long alertKeySub;
        string alertKeyIdent;
        MessagingDateTime alertDateTime;
        int alertDeviceType;
        uint alertDeviceUID;
        int alertType;

        [SoapIgnore]
        public int ClientIdent
        {
            get { return this.clientIdent; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int RecordingCommand
        {
            get { return this.recordingCommand; }
        }

        [SoapIgnore]
        public DateTime RecordingDateTime
        {
            get { return this.recordingDateTime.DateTime; }
        }

        [SoapIgnore]
        public int RecType
        {
            get { return this.recType; }
        }

        [SoapIgnore]
        public DateTime FileDateTimeLive
        {
            get { return this.fileDateTimeLive.DateTime; }
        }

        [SoapIgnore]
        public uint RecordingFileIndexLive
        {
            get { return this.recordingFileIndexLive; }
        }

        [SoapIgnore]
        public uint RecordingPicIndexLive
        {
            get { return this.recordingPicIndexLive; }
        }

        /// <summary>
        /// The getters list the file time before the recording time for the live start group, the
        /// reverse of the field order; either order reads the same data.
        /// </summary>
        [SoapIgnore]
        public DateTime FileDateTimeLiveStart
        {
            get { return this.fileDateTimeLiveStart.DateTime; }
        }

        [SoapIgnore]
        public DateTime RecordingDateTimeLiveStart
        {
            get { return this.recordingDateTimeLiveStart.DateTime; }
        }

        [SoapIgnore]
        public uint RecordingFileIndexLiveStart
        {
            get { return this.recordingFileIndexLiveStart; }
        }

        [SoapIgnore]
        public uint RecordingPicIndexLiveStart
        {
            get { return this.recordingPicIndexLiveStart; }
        }

        [SoapIgnore]
        public DateTime FileDateTimeHistory
        {
            get { return this.fileDateTimeHistory.DateTime; }
        }

        [SoapIgnore]
        public uint RecordingFileIndexHistory
        {
            get { return this.recordingFileIndexHistory; }
        }

        [SoapIgnore]
        public uint RecordingPicIndexHistory
        {
            get { return this.recordingPicIndexHistory; }
        }

        [SoapIgnore]
        public DateTime FileDateTimeJpeg
        {
            get { return this.fileDateTimeJpeg.DateTime; }
        }

        [SoapIgnore]
        public uint RecordingFileIndexJpeg
        {
            get { return this.recordingFileIndexJpeg; }
        }

        [SoapIgnore]
        public uint RecordingPicIndexJpeg
        {
            get { return this.recordingPicIndexJpeg; }
        }

        [SoapIgnore]
        public long AlertKey
        {
            get { return this.alertKey; }
        }

        [SoapIgnore]
        public long AlertKeySub
        {
            get { return this.alertKeySub; }
        }

        [SoapIgnore]
        public string AlertKeyIdent
        {
            get { return this.alertKeyIdent; }
        }

        [SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return this.alertDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return this.alertDeviceType; }
        }

        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return this.alertDeviceUID; }
        }

        [SoapIgnore]
        public int AlertType
        {
            get { return this.alertType; }
        }

        /// <summary>
        /// The arguments are positional and many share a type: the seven DateTime and nine uint
        /// values can be swapped without a compile error. For example, passing
        /// recordingDateTimeLiveStart where fileDateTimeLiveStart is expected silently swaps the
        /// two stored times.
        /// </summary>
        public DM_ReplyRecordingKey( int clientIdent, uint cameraUID, int recordingCommand, DateTime recordingDateTime,
            int recType, DateTime fileDateTimeLive, uint recordingFileIndexLive, uint recordingPicIndexLive,
            DateTime recordingDateTimeLiveStart, DateTime fileDateTimeLiveStart, uint recordingFileIndexLiveStart, uint recordingPicIndexLiveStart,
            DateTime fileDateTimeHistory, uint recordingFileIndexHistory, uint recordingPicIndexHistory,
            DateTime fileDateTimeJpeg, uint recordingFileIndexJpeg, uint recordingPicIndexJpeg,
            long alertKey, long alertKeySub, string alertKeyIdent, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int alertType )
            : base( XmlCommandID.DM_ReplyRecordingKey )
        {
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
            this.recordingCommand = recordingCommand;
            this.recordingDateTime = new MessagingDateTime( recordingDateTime );
            this.recType = recType;
            // The assignments do not follow the parameter order here, which is harmless because
            // each line writes a different field and reads only its own argument.
            this.recordingDateTimeLiveStart = new MessagingDateTime( recordingDateTimeLiveStart );
            this.fileDateTimeLive = new MessagingDateTime( fileDateTimeLive );
            this.recordingFileIndexLive = recordingFileIndexLive;
            this.recordingPicIndexLive = recordingPicIndexLive;
            this.fileDateTimeLiveStart = new MessagingDateTime( fileDateTimeLiveStart );
            this.recordingFileIndexLiveStart = recordingFileIndexLiveStart;
            this.recordingPicIndexLiveStart = recordingPicIndexLiveStart;
            this.fileDateTimeHistory = new MessagingDateTime( fileDateTimeHistory );
            this.recordingFileIndexHistory = recordingFileIndexHistory;
            this.recordingPicIndexHistory = recordingPicIndexHistory;
            this.fileDateTimeJpeg = new MessagingDateTime( fileDateTimeJpeg );
            this.recordingFileIndexJpeg = recordingFileIndexJpeg;
            this.recordingPicIndexJpeg = recordingPicIndexJpeg;
            this.alertKey = alertKey;
            this.alertKeySub = alertKeySub;
            this.alertKeyIdent = alertKeyIdent;
            // Each MessagingDateTime is built from its own argument, so the seven wrappers are
            // separate objects even when the same DateTime is passed twice.
            this.alertDateTime = new MessagingDateTime( alertDateTime );
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
        }
    }
}
