// Stand-in for the video management host's SDK (VideoOS.Platform.Client): the video client.
// The host raises each new image viewer with RaiseNewImageViewerControl. There is no UI thread
// of its own here: CallOnUiThread runs the action on the caller's thread.
using System;

namespace VideoOS.Platform.Client
{
    public delegate void NewImageViewerControlHandler(ImageViewerAddOn imageViewerAddOn);

    public class ClientControl
    {
        public static ClientControl Instance { get; } = new ClientControl();

        public event NewImageViewerControlHandler NewImageViewerControlEvent;

        public void CallOnUiThread(Action action)
        {
            action();
        }

        public void RaiseNewImageViewerControl(ImageViewerAddOn imageViewerAddOn)
        {
            var handler = NewImageViewerControlEvent;
            if (handler != null)
                handler(imageViewerAddOn);
        }
    }
}
