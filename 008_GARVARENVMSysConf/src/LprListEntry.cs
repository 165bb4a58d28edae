using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// One licence plate in an ANPR list (black or white list)
    /// </summary>
    [Serializable]
    public class LprListEntry : ICloneable
    {
        /// <summary>
        /// Licence plate number as the recognition reports it
        /// </summary>
        public string LprEntryPlateNumber { get; set; }

        /// <summary>
        /// Owner of the vehicle
        /// </summary>
        public string LprEntryOwner { get; set; }

        /// <summary>
        /// Country of the plate
        /// </summary>
        public string LprEntryCountry { get; set; }

        public LprListEntry()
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
