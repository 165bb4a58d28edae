// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.Alarm): one condition of
// an event query; Value is text (times as "yyyy-MM-ddTHH:mm:ss.fff").
namespace VideoOS.Platform.Proxy.Alarm
{
    public class Condition
    {
        public Operator Operator { get; set; }
        public Target Target { get; set; }
        public object Value { get; set; }
    }
}
