// Stand-in for the video management host's SDK (VideoOS.Platform.Data): rectangle of an analytics object, in 0..1 of the image.
namespace VideoOS.Platform.Data
{
    public class BoundingBox
    {
        public double Top { get; set; }
        public double Left { get; set; }
        public double Bottom { get; set; }
        public double Right { get; set; }
        public TColor Color { get; set; }
    }
}
