/*
 * Reports that recordings of one camera were cleared, naming the recording type, a file index, a
 * picture index and a clear type. The constructor passes DM_RecordCleared to the base class and
 * stores the five values, and the getters only read them back.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_RecordCleared : XmlCommand
    {
        uint cameraUID;
        int recType;
        /// <summary>
        /// Both indices are unsigned, so they run from 0 to 4294967295; nothing checks them against
        /// recType or recordingClearType.
        /// </summary>
        uint recordingFileIndex;
        uint recordingPicIndex;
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
        public uint RecordingFileIndex
        {
            get { return this.recordingFileIndex; }
        }

        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return this.recordingPicIndex; }
        }

        [SoapIgnore]
        public int RecordingClearType
        {
            get { return this.recordingClearType; }
        }

        public DM_RecordCleared( uint cameraUID, int recType, uint recordingFileIndex, uint recordingPicIndex, int recordingClearType )
            : base( XmlCommandID.DM_RecordCleared )
        {
            this.cameraUID = cameraUID;
            this.recType = recType;
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.recordingClearType = recordingClearType;
        }
    }
}
