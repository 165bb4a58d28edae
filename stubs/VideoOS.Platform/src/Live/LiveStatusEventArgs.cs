// Stand-in for the video management host's SDK (VideoOS.Platform.Live): a live feed's new state.
using System;

namespace VideoOS.Platform.Live
{
    public class LiveStatusEventArgs : EventArgs
    {
        public LiveStatusEventArgs(StatusFlags currentStatusFlags)
        {
            CurrentStatusFlags = currentStatusFlags;
        }

        public StatusFlags CurrentStatusFlags { get; private set; }
    }
}
