// Stand-in for the video management host's SDK (VideoOS.Platform.Data): an analytics event.
using System;

namespace VideoOS.Platform.Data
{
    public class AnalyticsEvent : BaseEvent
    {
        public string Description { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public Vendor Vendor { get; set; }
        public AnalyticsObjectList ObjectList { get; set; }
    }
}
