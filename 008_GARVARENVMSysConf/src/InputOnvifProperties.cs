using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// ONVIF event that drives an input: the event topic and the source item naming the input
    /// </summary>
    [Serializable]
    public class InputOnvifProperties : ICloneable
    {
        /// <summary>
        /// Event topic, e.g. tns1:Device/Trigger/DigitalInput
        /// </summary>
        public string InputOnvifTopic { get; set; }

        /// <summary>
        /// Name of the source item, e.g. InputToken
        /// </summary>
        public string InputOnvifSourceName { get; set; }

        /// <summary>
        /// Value of the source item that names this input
        /// </summary>
        public string InputOnvifSourceValue { get; set; }

        public InputOnvifProperties()
        {
        }

        /// <summary>
        /// All members are strings, so MemberwiseClone yields an independent copy.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
