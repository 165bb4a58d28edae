/*
 * Reports a camera's recording state: a status code, an unsigned detail value, the recording type
 * and a list of recording parameters. The constructor passes DM_RecordingStatus to the base class
 * and keeps every argument, and the getters expose them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_RecordingStatus : XmlCommand
    {
        uint cameraUID;
        int recordingStatus;
        uint recordingStatusDetails;
        int recType;
        /// <summary>
        /// The list is stored by reference and the getter returns that same list, so items added or
        /// removed later by any holder change the message; a null list is kept as null.
        /// </summary>
        List<CamRecordingParameter> recordingStatusParameterList;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int RecordingStatus
        {
            get { return this.recordingStatus; }
        }

        [SoapIgnore]
        public uint RecordingStatusDetails
        {
            get { return this.recordingStatusDetails; }
        }

        [SoapIgnore]
        public int RecType
        {
            get { return this.recType; }
        }

        [SoapIgnore]
        public List<CamRecordingParameter> RecordingStatusParameterList
        {
            get { return this.recordingStatusParameterList; }
        }

        public DM_RecordingStatus( uint cameraUID, int recordingStatus, uint recordingStatusDetails, int recType, List<CamRecordingParameter> recordingStatusParameterList )
            : base( XmlCommandID.DM_RecordingStatus )
        {
            this.cameraUID = cameraUID;
            this.recordingStatus = recordingStatus;
            this.recordingStatusDetails = recordingStatusDetails;
            this.recType = recType;
            this.recordingStatusParameterList = recordingStatusParameterList;
        }
    }
}
