// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): a rectangle in -1..1 of the image.
namespace VideoOS.Platform.Metadata
{
    public class Rectangle
    {
        public float Top { get; set; }
        public float Left { get; set; }
        public float Bottom { get; set; }
        public float Right { get; set; }
        public DisplayColor LineColor { get; set; }
        public DisplayColor FillColor { get; set; }
        public float LineDisplayPixelThickness { get; set; }
    }
}
