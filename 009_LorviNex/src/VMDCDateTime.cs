using System;
using System.Runtime.InteropServices;

namespace LorviNex
{
    /// <summary>
    /// Date and time of a frame as the metadata carries it: year (2), month, day, hour, minute (1
    /// each), then the milliseconds of the minute (2), so 42750 is 42 seconds and 750 ms.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 8)]
    public struct VMDCDateTime
    {
        public ushort year;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;
        public ushort milliseconds;

        public DateTime ToDateTime()
        {
            return new DateTime(year, month, day, hour, minute, 0).AddMilliseconds(milliseconds);
        }
    }
}
