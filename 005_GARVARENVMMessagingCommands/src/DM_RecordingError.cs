/*
 * Reports a recording failure for one camera: an error code, the recording type, two integer data
 * values and a string. The constructor passes DM_RecordingError to the base class and copies the
 * six arguments into private fields, and each getter returns one of them unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_RecordingError : XmlCommand
    {
        uint cameraUID;
        int recordingError;
        int recType;
        /// <summary>
        /// These two values and addString carry no fixed meaning here; they are passed through as
        /// given, and addString may be null.
        /// </summary>
        int addData1;
        int addData2;
        string addString;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int RecordingError
        {
            get { return this.recordingError; }
        }

        [SoapIgnore]
        public int RecType
        {
            get { return this.recType; }
        }

        [SoapIgnore]
        public int AddData1
        {
            get { return this.addData1; }
        }

        [SoapIgnore]
        public int AddData2
        {
            get { return this.addData2; }
        }

        [SoapIgnore]
        public string AddString
        {
            get { return this.addString; }
        }

        public DM_RecordingError( uint cameraUID, int recordingError, int recType, int addData1, int addData2, string addString )
            : base( XmlCommandID.DM_RecordingError )
        {
            this.cameraUID = cameraUID;
            this.recordingError = recordingError;
            this.recType = recType;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addString = addString;
        }
    }
}
