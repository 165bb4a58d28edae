using System;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Holds a single parameter and value pair of object metadata.
    /// </summary>
    [Serializable]
    public class ObjectInfo : ICloneable
    {
        /// <summary>
        /// Parameter and Value are free text; no check is made on them.
        /// </summary>
        public string Parameter { get; set; }
        public string Value { get; set; }

        public ObjectInfo(string parameter, string value)
        {
            Parameter = parameter;
            Value = value;
        }

        /// <summary>
        /// Strings are immutable, so the memberwise copy is independent.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
