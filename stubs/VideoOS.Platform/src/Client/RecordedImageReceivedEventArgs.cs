// Stand-in for the video management host's SDK (VideoOS.Platform.Client): a recorded frame shown.
using System;

namespace VideoOS.Platform.Client
{
    public delegate void RecordedImageReceivedEventHandler(object sender, RecordedImageReceivedEventArgs e);

    public class RecordedImageReceivedEventArgs : EventArgs
    {
        public RecordedImageReceivedEventArgs(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; private set; }
    }
}
