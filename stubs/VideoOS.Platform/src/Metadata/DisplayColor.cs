// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): a drawing colour.
using System;
using System.Globalization;

namespace VideoOS.Platform.Metadata
{
    public class DisplayColor
    {
        public DisplayColor(byte r, byte g, byte b) : this(0xFF, r, g, b)
        {
        }

        public DisplayColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        /// <summary>
        /// Reads "#AARRGGBB".
        /// </summary>
        public static DisplayColor ParseArgbString(string argb)
        {
            uint value = uint.Parse(argb.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new DisplayColor((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }
    }
}
