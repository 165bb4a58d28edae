// Stand-in for the video management host's SDK (VideoOS.Platform.Data): an event's header.
using System;

namespace VideoOS.Platform.Data
{
    public class EventHeader
    {
        public Guid ID { get; set; }
        public DateTime Timestamp { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string CustomTag { get; set; }
        public EventSource Source { get; set; }
    }
}
