using System;
using System.IO;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;

namespace LorviNex.Background
{

	// This class handles the overlaying of metadata in Playback mode.
	//
	// The event "RecordedImageReceivedEvent" is raised for each new image to be displayed.
	//	-> To access the metadata corresponding to the displayed image, a MetadataPlaybackSource is created to the right camera metadata stream
	//	-> The MetadataPlaybackSource is able to retrieve the corresponding metadata of the requested image
	//	-> The metadata is then parsed into the overlay stream
	//
	// The event "StartLiveEvent" is raised when the live is requested in the view.
	//	-> So the overlay is reinitialized and no more displayed
	//
	//
	// event RecordedImageReceivedEvent
	// 	-> MetadataPlaybackSource (open and execute get data method)
	// 
	// event StartLiveEvent
	//	-> reinitialize overlay
	//

	internal sealed class PlaybackOverlay : IOverlayProvider, IDisposable
	{
		/// <summary>
		/// Differs from the live (84601) and analytics (84600) provider ids, so a receiver can tell
		/// which provider a stream came from.
		/// </summary>
		const int OVERLAY_ID = 84602;	

		public event EventHandler<OverlayEventArgs> OverlayEvent;

		public PlaybackOverlay(ImageViewerAddOn imageViewer)
		{
			imageViewer_ = imageViewer;
			imageViewer_.RecordedImageReceivedEvent += RecordedImageReceivedEvent;
			imageViewer_.StartLiveEvent += StartLiveEvent;
		}

		void IDisposable.Dispose()
		{
			Logger.Debug("PlaybackOverlay.Dispose()", imageViewer_.CameraName);

			imageViewer_.RecordedImageReceivedEvent -= RecordedImageReceivedEvent;
			imageViewer_.StartLiveEvent -= StartLiveEvent;
			CloseMetadataSource();
		}

		/// <summary>
		/// Runs for every recorded frame. Each exit without data raises a null overlay, so shapes
		/// from an earlier frame do not stay on screen when no metadata can be read.
		/// </summary>
		private void RecordedImageReceivedEvent(object sender, RecordedImageReceivedEventArgs e)
		{
			// Handlers are attached per viewer, so frames from other viewers are ignored.
			if (sender != imageViewer_)
				return;

			var metadata = MetadataFinder.FindByFQID(imageViewer_.CameraFQID);
			if (metadata == null)
			{
				RaiseOverlayEvent(null);
				return;
			}

			// Reuses the open source when the metadata item name matches, and replaces it
			// otherwise.
			CreateMetadataSource(metadata);
			if (source_ == null)
			{
				RaiseOverlayEvent(null);
				return;
			}

			MetadataPlaybackData data = null;

			try
			{
				// Asks for the metadata recorded at the displayed frame's timestamp.
				data = source_.Get(e.DateTime);
			}
			catch (Exception ex)
			{
				Logger.Debug("Unable to get the MetadataPlaybackSource", ex);
			}

			// When Get threw or found nothing, data stays null and a null overlay is sent for this
			// frame.
			if ((data != null) && (data.Content != null))
			{
				var overlay = OverlayParser.Parse(data.Content.GetMetadataStream().OriginalData.ToArray());
				RaiseOverlayEvent(overlay);
			}
			else
				RaiseOverlayEvent(null);
		}

		private void StartLiveEvent(object sender, PassRequestEventArgs e)
		{
			if (sender != imageViewer_)
				return;

			Logger.Debug("PlaybackOverlay.StartLiveEvent()", imageViewer_.CameraName);

			RaiseOverlayEvent(null);
		}

		#region Helpers

		private void RaiseOverlayEvent(Stream overlay)
		{
			// Playback shapes are never pushed while the viewer is in live mode. A null overlay
			// still goes through, so clearing works in either mode.
			if (imageViewer_.InLiveMode && overlay != null)
				return;

			var e = OverlayEvent;
			if (e == null)
				return;

			e(this, new OverlayEventArgs(overlay, OVERLAY_ID, imageViewer_));
		}

		private void CreateMetadataSource(Item metadata)
		{
			if (metadata == null)
			{
				CloseMetadataSource();
				return;
			}

			// Compatibility compares item names only. A null source always forces a new one to be
			// created.
			if (IsSourceCompatible(metadata) && (source_ != null))
				return;

			CloseMetadataSource();

			source_ = new MetadataPlaybackSource(metadata);
			try
			{
				source_.Init();
			}
			catch (Exception ex)
			{
				Logger.Debug("Unable to initialize the MetadataPlaybackSource", ex);
				// source_ is closed and cleared after Init throws, so the next frame creates a new one.
				CloseMetadataSource();
				RaiseOverlayEvent(null);
			}
		}

		private void CloseMetadataSource()
		{
			if (source_ != null)
			{
				source_.Close();
				source_ = null;
			}
		}


		// Checks whether the passed item is compatible with the MetadataPlaybackSource
		private bool IsSourceCompatible(Item item)
		{
			// With no open source, or a source without an item, any item counts as compatible.
			if ((source_ != null) && (source_.Item != null) && (source_.Item.Name != item.Name))
				return false;

			return true;
		}

		#endregion

		#region variable declaration

		// Member variables

		private ImageViewerAddOn imageViewer_;

		private MetadataPlaybackSource source_;

		#endregion
	}
}
