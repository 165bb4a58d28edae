// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): how an object is drawn.
namespace VideoOS.Platform.Metadata
{
    public class Appearance
    {
        public Shape Shape { get; set; }
        public DisplayText Description { get; set; }
    }
}
