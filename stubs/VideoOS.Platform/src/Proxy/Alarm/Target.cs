// Stand-in for the video management host's SDK (VideoOS.Platform.Proxy.Alarm): what a condition compares.
namespace VideoOS.Platform.Proxy.Alarm
{
    public enum Target
    {
        Source,
        StartTime
    }
}
