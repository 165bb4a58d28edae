// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): a text drawn with an object.
namespace VideoOS.Platform.Metadata
{
    public class DisplayText
    {
        public string Value { get; set; }
        public float CenterX { get; set; }
        public float CenterY { get; set; }
        public DisplayColor Color { get; set; }
        public float Size { get; set; }
    }
}
