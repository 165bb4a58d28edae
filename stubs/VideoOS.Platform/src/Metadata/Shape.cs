// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): the shape of an object.
namespace VideoOS.Platform.Metadata
{
    public class Shape
    {
        public Rectangle BoundingBox { get; set; }
    }
}
