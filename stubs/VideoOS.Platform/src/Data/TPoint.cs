// Stand-in for the video management host's SDK (VideoOS.Platform.Data): point of an analytics polygon, in 0..1 of the image.
namespace VideoOS.Platform.Data
{
    public class TPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
