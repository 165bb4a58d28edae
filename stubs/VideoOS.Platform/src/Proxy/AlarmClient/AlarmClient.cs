// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.AlarmClient): an alarm
// client over AlarmClientManager's event store. Lines come newest first. Source compares with the
// event source's name or the vendor's name; StartTime with an analytics event's start time, else
// the event's timestamp.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VideoOS.Platform.Data;
using VideoOS.Platform.Proxy.Alarm;

namespace VideoOS.Platform.Proxy.AlarmClient
{
    internal class AlarmClient : IAlarmClient
    {
        public EventLine[] GetEventLines(int start, int count, EventFilter filter)
        {
            List<BaseEvent> events;
            // Unlike the SDK's alarm client, which asks the event server, this one filters a copy
            // of the in-memory store that AlarmClientManager fills.
            lock (AlarmClientManager.Lock) events = new List<BaseEvent>(AlarmClientManager.Events);

            return events
                .Where(e => filter == null || filter.Conditions == null || filter.Conditions.All(c => Meets(e, c)))
                .OrderByDescending(StartTime)
                .Skip(start)
                .Take(count)
                .Select(e => new EventLine
                {
                    Id = e.EventHeader.ID,
                    CameraId = e.EventHeader.Source != null && e.EventHeader.Source.FQID != null ? e.EventHeader.Source.FQID.ObjectId : Guid.Empty
                })
                .ToArray();
        }

        public BaseEvent GetEvent(Guid id)
        {
            lock (AlarmClientManager.Lock) return AlarmClientManager.Events.FirstOrDefault(e => e.EventHeader.ID == id);
        }

        private static DateTime StartTime(BaseEvent e)
        {
            var analyticsEvent = e as AnalyticsEvent;
            return analyticsEvent != null ? analyticsEvent.StartTime : e.EventHeader.Timestamp;
        }

        private static bool Meets(BaseEvent e, Condition condition)
        {
            var value = Convert.ToString(condition.Value, CultureInfo.InvariantCulture);
            int compared;
            switch (condition.Target)
            {
                case Target.Source:
                    var analyticsEvent = e as AnalyticsEvent;
                    var vendor = analyticsEvent != null && analyticsEvent.Vendor != null ? analyticsEvent.Vendor.Name : null;
                    var source = e.EventHeader.Source != null ? e.EventHeader.Source.Name : null;
                    compared = value == source || value == vendor ? 0 : 1;
                    break;
                case Target.StartTime:
                    compared = StartTime(e).CompareTo(DateTime.Parse(value, CultureInfo.InvariantCulture));
                    break;
                default:
                    return false;
            }
            switch (condition.Operator)
            {
                case Operator.EqualTo: return compared == 0;
                case Operator.GreaterOrEqual: return compared >= 0;
                case Operator.LessOrEqual: return compared <= 0;
                default: return false;
            }
        }
    }
}
