// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.Alarm): how a condition compares.
namespace VideoOS.Platform.Proxy.Alarm
{
    public enum Operator
    {
        EqualTo,
        GreaterOrEqual,
        LessOrEqual
    }
}
