/*
 * Pairs a numeric parameter ID with a float value in a serializable object; the constructor sets
 * both properties, which stay writable afterwards.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CamRecordingParameter
    {
        public uint CamRecordingParameterID { get; set; }
        public float CamRecordingParameterValue { get; set; }

        public CamRecordingParameter(uint camRecordingParameterID, float camRecordingParameterValue)
        {
            CamRecordingParameterID = camRecordingParameterID;
            CamRecordingParameterValue = camRecordingParameterValue;
        }
    }
}
