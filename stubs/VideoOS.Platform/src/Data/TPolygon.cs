// Stand-in for the video management host's SDK (VideoOS.Platform.Data): polygon (or open line) of an analytics object.
namespace VideoOS.Platform.Data
{
    public class TPolygon
    {
        public PointList PointList { get; set; }
        public bool Closed { get; set; }
        public TColor Color { get; set; }
    }
}
