// Stand-in for the video management host's SDK (VideoOS.Platform.Client): a viewer's mode change.
using System;

namespace VideoOS.Platform.Client
{
    public delegate void PassRequestEventHandler(object sender, PassRequestEventArgs e);

    public class PassRequestEventArgs : EventArgs
    {
    }
}
