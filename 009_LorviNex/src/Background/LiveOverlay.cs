using System;
using System.IO;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Live;

namespace LorviNex.Background
{

	// This class handles the overlaying of metadata in Live mode.
	//
	// The event "StartLiveEvent" of the ImageViewerAddOn informs that the live is started
	//	-> A MetadataLiveSource is created to the right camera metadata stream
	//
	// The event "StopLiveEvent" of the ImageViewerAddOn informs that the live is stopped
	//	-> The MetadataLiveSource is closed and the overlay is reinitialized
	//
	// The event "LiveContentEvent" of the MetadataLiveSource informs that new live metadata has been received
	//	-> The metadata is then parsed into the overlay stream
	//
	//
	// event StartLiveEvent
	//	-> MetadataLiveSource (open)
	//
	// event StopLiveEvent
	//	-> reinitialize overlay
	//
	// event LiveContentEvent
	//	-> parse metadata and raise overlay
	//

	internal sealed class LiveOverlay : IOverlayProvider, IDisposable
	{

		/// <summary>
		/// Differs from the playback (84602) and analytics (84600) provider ids, so streams can be
		/// told apart downstream.
		/// </summary>
		const int OVERLAY_ID = 84601;

		public event EventHandler<OverlayEventArgs> OverlayEvent;

		public LiveOverlay(ImageViewerAddOn imageViewer)
		{
			imageViewer_ = imageViewer;
			imageViewer_.StartLiveEvent += StartLiveEvent;
			imageViewer_.StopLiveEvent += StopLiveEvent;
		}

		void IDisposable.Dispose()
		{
			Logger.Debug("LiveOverlay.Dispose()", imageViewer_.CameraName);

			imageViewer_.StartLiveEvent -= StartLiveEvent;
			imageViewer_.StopLiveEvent -= StopLiveEvent;
			CloseMetadataSource();
		}

		/// <summary>
		/// Each live start opens a metadata source for the current camera. CreateMetadataSource
		/// closes any previous one first.
		/// </summary>
		private void StartLiveEvent(object sender, PassRequestEventArgs e)
		{
			if (!(sender is ImageViewerAddOn && sender == imageViewer_))
		    	return;

			Logger.Debug("LiveOverlay.StartLiveEvent()", imageViewer_.CameraName);
			var metadata = MetadataFinder.FindByFQID(imageViewer_.CameraFQID);
			CreateMetadataSource(metadata);
		}

		/// <summary>
		/// Closes the source and clears the overlay so no live shapes remain once live stops.
		/// </summary>
		private void StopLiveEvent(object sender, PassRequestEventArgs e)
		{
			if (!(sender is ImageViewerAddOn && sender == imageViewer_))
		    	return;

			Logger.Debug("LiveOverlay.StopLiveEvent()", imageViewer_.CameraName);
			CloseMetadataSource();
			RaiseOverlayEvent(null);
		}

		/// <summary>
		/// Called for each live metadata packet. A packet without content leaves the current
		/// overlay as it is.
		/// </summary>
		private void OnLiveContentEvent(MetadataLiveSource live_source, MetadataLiveContent content)
		{
			if (content.Content != null)
			{
				var overlay = OverlayParser.Parse(content.Content.GetMetadataStream().OriginalData.ToArray());
				RaiseOverlayEvent(overlay);
			}
		}

		/// <summary>
		/// A lost connection clears the overlay, so shapes from before the loss are not left on the
		/// image.
		/// </summary>
		private void OnLiveStatusEvent(MetadataLiveSource live_source, LiveStatusEventArgs event_args)
		{
			if (event_args.CurrentStatusFlags.HasFlag(StatusFlags.ConnectionLost))
			{
				Logger.Debug("Connection lost to Camera {}", imageViewer_.CameraName);
				RaiseOverlayEvent(null);
			}
		}

		#region helpers

		private void RaiseOverlayEvent(Stream overlay)
		{
			// This is the opposite of the playback rule: shapes are only shown in live mode, while
			// a null overlay always passes.
			if (!imageViewer_.InLiveMode && overlay != null) return;
			var e = OverlayEvent;
			if (e == null)
				return;

			e(this, new OverlayEventArgs(overlay, OVERLAY_ID, imageViewer_));
		}

		private void CreateMetadataSource(Item metadata)
		{
			CloseMetadataSource(); // Close the previous metadata source if any
			if (metadata == null)
				return;

			source_ = new MetadataLiveSource(metadata);

			// Set before Init so it applies when the source is initialized.
			source_.LiveModeStart = true;
			source_.Init();

			// Handlers are attached only after Init returns. If Init throws, no handler is
			// attached.
			source_.LiveContentEvent += OnLiveContentEvent;
			source_.LiveStatusEvent += OnLiveStatusEvent;
		}

		private void CloseMetadataSource()
		{
			if (source_ == null) return;
			source_.Close();

			source_.LiveContentEvent -= OnLiveContentEvent;
			source_.LiveStatusEvent -= OnLiveStatusEvent;
		}

		#endregion

		#region variable declaration

		// Member variables        
		private ImageViewerAddOn imageViewer_;
		private MetadataLiveSource source_;

		#endregion
	}
}
