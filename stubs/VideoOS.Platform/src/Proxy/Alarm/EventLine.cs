// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.Alarm): one line of an
// event list.
using System;

namespace VideoOS.Platform.Proxy.Alarm
{
    public class EventLine
    {
        public Guid Id { get; set; }
        public Guid CameraId { get; set; }
    }
}
