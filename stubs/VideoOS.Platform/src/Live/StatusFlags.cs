// Stand-in for the video management host's SDK (VideoOS.Platform.Live): state of a live feed.
using System;

namespace VideoOS.Platform.Live
{
    [Flags]
    public enum StatusFlags
    {
        None = 0,
        LiveFeedStarted = 1,
        ConnectionLost = 2
    }
}
