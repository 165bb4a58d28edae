// Stand-in for the video management host's SDK (VideoOS.Platform.Data): colour of an analytics object.
namespace VideoOS.Platform.Data
{
    public class TColor
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }
}
