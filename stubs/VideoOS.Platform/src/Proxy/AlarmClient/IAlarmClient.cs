// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.AlarmClient): queries the
// management server's events.
using System;
using VideoOS.Platform.Data;
using VideoOS.Platform.Proxy.Alarm;

namespace VideoOS.Platform.Proxy.AlarmClient
{
    public interface IAlarmClient
    {
        EventLine[] GetEventLines(int start, int count, EventFilter filter);
        BaseEvent GetEvent(Guid id);
    }
}
