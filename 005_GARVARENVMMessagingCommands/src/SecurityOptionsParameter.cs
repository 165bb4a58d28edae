using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class SecurityOptionsParameter
    {
        /// <summary>
        /// Serializable pair of a uint ID and a string value, set together by the constructor; the
        /// string is stored as passed, so it may be null.
        /// </summary>
        public uint SecurityOptionsParameterID { get; set; }
        public string SecurityOptionsParameterValue { get; set; }

        public SecurityOptionsParameter(uint securityOptionsParameterID, string securityOptionsParameterValue)
        {
            SecurityOptionsParameterID = securityOptionsParameterID;
            SecurityOptionsParameterValue = securityOptionsParameterValue;
        }
    }
}
