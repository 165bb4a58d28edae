// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.AlarmClient): hands out
// alarm clients. Events reach the one event store here through AddEvent, or as the Data of a
// "Server.NewEventCommand" message while a server is logged in (VideoOS.Platform.SDK.Environment).
using System.Collections.Generic;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Proxy.AlarmClient
{
    public class AlarmClientManager
    {
        internal static readonly object Lock = new object();
        internal static readonly List<BaseEvent> Events = new List<BaseEvent>();

        public IAlarmClient GetAlarmClient(ServerId serverId)
        {
            return new AlarmClient();
        }

        public static void AddEvent(BaseEvent baseEvent)
        {
            lock (Lock) Events.Add(baseEvent);
        }
    }
}
