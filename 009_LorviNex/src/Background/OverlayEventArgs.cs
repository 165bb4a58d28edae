using System;
using System.IO;
using VideoOS.Platform.Client;

namespace LorviNex.Background
{
    //
    // Purpose: Define the event that raised by IOverlayProvider when there are new overlay ready
    //

    public class OverlayEventArgs : EventArgs
    {
        /// <summary>
        /// A null overlay means the receiver should clear. OverlayID identifies the provider, and
        /// the viewer identifies which image the overlay belongs to.
        /// </summary>
        public OverlayEventArgs(Stream overlay, int overlayID, ImageViewerAddOn imageViewerAddOn)
        {
            Overlay = overlay;
            OverlayID = overlayID;
            ImageViewerAddOn = imageViewerAddOn;
        }

        public Stream Overlay { get; private set; }

        public int OverlayID { get; private set; }

        public ImageViewerAddOn ImageViewerAddOn { get; private set; }
    }
}
