// Stand-in for the video management host's SDK (VideoOS.Platform.Client): a plug-in's handle on
// one image viewer. Nothing is drawn: each overlay set is announced (a copy) through
// OverlayChanged (null when cleared). The host drives the viewer with StartLive, StopLive,
// ShowRecordedImage and Close.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    public class ImageViewerAddOn
    {
        public event EventHandler CloseEvent;
        public event PassRequestEventHandler StartLiveEvent;
        public event PassRequestEventHandler StopLiveEvent;
        public event RecordedImageReceivedEventHandler RecordedImageReceivedEvent;

        /// <summary>Raised with the overlay id and a copy of the bitmap, or null when cleared.</summary>
        public event Action<int, Bitmap> OverlayChanged;

        public FQID CameraFQID { get; set; }
        public string CameraName { get; set; }
        public bool InLiveMode { get; set; }

        public void SetOverlay(Bitmap bitmap, int overlayId, bool keepAspectRatio, bool scaleWithImage, bool scaleWithZoom,
            double transparency, DockStyle verticalDock, DockStyle horizontalDock, double verticalOffset, double horizontalOffset)
        {
            var handler = OverlayChanged;
            if (handler != null)
                handler(overlayId, new Bitmap(bitmap));
        }

        public void ClearOverlay(int overlayId)
        {
            var handler = OverlayChanged;
            if (handler != null)
                handler(overlayId, null);
        }

        public void StartLive()
        {
            InLiveMode = true;
            var handler = StartLiveEvent;
            if (handler != null)
                handler(this, new PassRequestEventArgs());
        }

        public void StopLive()
        {
            InLiveMode = false;
            var handler = StopLiveEvent;
            if (handler != null)
                handler(this, new PassRequestEventArgs());
        }

        public void ShowRecordedImage(DateTime dateTime)
        {
            InLiveMode = false;
            var handler = RecordedImageReceivedEvent;
            if (handler != null)
                handler(this, new RecordedImageReceivedEventArgs(dateTime));
        }

        public void Close()
        {
            var handler = CloseEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
