/*
 * Holds a uint ID and a float value as a serializable pair, both set by the sole constructor and
 * writable afterwards.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DSRecordingParameter
    {
        public uint DSRecordingParameterID { get; set; }
        public float DSRecordingParameterValue { get; set; }

        public DSRecordingParameter(uint dSRecordingParameterID, float dSRecordingParameterValue)
        {
            DSRecordingParameterID = dSRecordingParameterID;
            DSRecordingParameterValue = dSRecordingParameterValue;
        }
    }
}
