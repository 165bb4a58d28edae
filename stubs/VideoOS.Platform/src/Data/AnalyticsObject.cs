// Stand-in for the video management host's SDK (VideoOS.Platform.Data): one object of an analytics event.
namespace VideoOS.Platform.Data
{
    public class AnalyticsObject
    {
        public bool AlarmTrigger { get; set; }
        public double Confidence { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public BoundingBox BoundingBox { get; set; }
        public TPolygon Polygon { get; set; }
    }
}
