/*
 * Carries an MC_RecordingStatus command describing one camera's recording state under a management
 * UID. It holds a status code, a uint details value, a recording type and a list of
 * CamRecordingParameter entries. The constructor fixes everything, but the list stays a shared
 * reference, so its contents can still change.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_RecordingStatus : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private int recordingStatus;
        /// <summary>
        /// A uint value stored beside the int status. Neither is checked against the other.
        /// </summary>
        private uint recordingStatusDetails;
        private int recType;
        /// <summary>
        /// The caller's list instance is kept, not copied. Adding to or clearing it after
        /// construction changes what RecordingStatusParameterList returns, and a null list stays
        /// null.
        /// </summary>
        private List<CamRecordingParameter> recordingStatusParameterList;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public int RecordingStatus
        {
            get { return recordingStatus; }
        }

        [SoapIgnore]
        public uint RecordingStatusDetails
        {
            get { return recordingStatusDetails; }
        }

        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        
        [SoapIgnore]
        public List<CamRecordingParameter> RecordingStatusParameterList
        {
            // Hands out the live list, so a reader can add or remove entries of this command.
            get { return recordingStatusParameterList; }
        }

        /// <summary>
        /// The status and recType ints are stored unchecked, so any value passes through.
        /// </summary>
        public MC_RecordingStatus(uint managementUID, uint cameraUID, int recordingStatus, uint recordingStatusDetails, int recType, List<CamRecordingParameter> recordingStatusParameterList)
            : base(XmlCommandID.MC_RecordingStatus)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.recordingStatus = recordingStatus;
            this.recordingStatusDetails = recordingStatusDetails;
            this.recType = recType;
            this.recordingStatusParameterList = recordingStatusParameterList;
        }
    }
}
