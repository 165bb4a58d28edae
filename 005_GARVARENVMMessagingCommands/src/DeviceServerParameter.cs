/*
 * Serializable pair of a uint ID and a string value; the constructor stores the string as given,
 * null included.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DeviceServerParameter
    {
        public uint DSParameterID { get; set; }
        public string DSParameterValue { get; set; }

        public DeviceServerParameter(uint dSParameterID, string dSParameterValue)
        {
            DSParameterID = dSParameterID;
            DSParameterValue = dSParameterValue;
        }
    }
}
