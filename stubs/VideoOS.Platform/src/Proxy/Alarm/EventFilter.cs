// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.Alarm): an event query;
// an event passes when it meets every condition.
namespace VideoOS.Platform.Proxy.Alarm
{
    public class EventFilter
    {
        public Condition[] Conditions { get; set; }
    }
}
