using System;
using System.IO;
using System.Threading.Tasks;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Proxy.Alarm;
using VideoOS.Platform.Proxy.AlarmClient;

namespace LorviNex.Background
{

	// This class handles the overlaying of metadata located in analytics events
	//
	// The event "RecordedImageReceivedEvent" is raised for each new image to be displayed.
	//	-> Searching the analytics event covering the timestamp of the image
	//	-> The overlay is then retrieved from the event data
	//
	// The event "StartLiveEvent" is raised when the live is requested in the view.
	//	-> So the overlay is reinitialized and no more displayed
	//
	//
	// event RecordedImageReceivedEvent
	//	-> check if event exist for timestamp based on correct time span
	//
	// event StartLiveEvent
	//	-> reinitialize overlay
	//
	//
	internal class MADOverlay : IOverlayProvider, IDisposable
	{
		/// <summary>
		/// Differs from the live (84601) and playback (84602) provider ids.
		/// </summary>
		const int OVERLAY_ID = 84600;

		public event EventHandler<OverlayEventArgs> OverlayEvent;

		// Member variables 

		private ImageViewerAddOn imageViewer_;
		private EventFilter _filter = new EventFilter();

		Tuple<AnalyticsEvent, OverlayCollection> currentEvent_;

		private IAlarmClient _alarmCommandClient = null;

		private readonly object _taskLock = new object();
		private Task _lastTask = Task.FromResult(0);

		public MADOverlay(ImageViewerAddOn imageViewer)
		{
			imageViewer_ = imageViewer;
			imageViewer_.RecordedImageReceivedEvent += RecordedImageReceivedEvent;
			imageViewer_.StartLiveEvent += StartLiveEvent;

			var alarmClientManager = new AlarmClientManager();
			// Alarm client for the connected management server. It is used to query analytics
			// events by time and source.
			_alarmCommandClient = alarmClientManager.GetAlarmClient(Configuration.Instance.ServerFQID.ServerId);
		}

		public void Dispose()
		{
			imageViewer_.RecordedImageReceivedEvent -= RecordedImageReceivedEvent;
			imageViewer_.StartLiveEvent -= StartLiveEvent;
		}

		#region Helpers

		private void RaiseOverlayEvent(Stream overlay)
		{
			var e = OverlayEvent;
			if (e == null)
				return;

			e(this, new OverlayEventArgs(overlay, OVERLAY_ID, imageViewer_));
		}

		/// <summary>
		/// The lookup makes server calls, so it runs on a worker task. Overlay events from this
		/// class may therefore be raised off the caller's thread.
		/// </summary>
		private void RecordedImageReceivedEvent(object sender, RecordedImageReceivedEventArgs e)
		{
			if (sender != imageViewer_)
				return;

			// Fire and forget
			lock (_taskLock)
			{
				_lastTask = _lastTask.ContinueWith(t => { handleEvent(e); }, TaskScheduler.Default);
			}
		}

		private void handleEvent(RecordedImageReceivedEventArgs e)
		{
			// Close the currentEvent_ if no longer valid
			if (currentEvent_ != null)
			{
				var evt = currentEvent_.Item1;
				var overlayCollection = currentEvent_.Item2;

				// There is one second of tolerance at both ends. For an event from 10:00:00 to
				// 10:00:05, frames from 09:59:59 to 10:00:06 keep its overlay.
				if (e.DateTime < evt.StartTime.AddSeconds(-1) || e.DateTime > evt.EndTime.AddSeconds(1))
				{
					Logger.Debug(string.Join(" ", "Calling ClearOverlay e.DateTime: " + e.DateTime.ToString(),
						"event.StartTime: " + evt.StartTime.ToString(),
						"event.EndTime: " + evt.EndTime.ToString()));

					RaiseOverlayEvent(null);
				}
			}

			try
			{
				Logger.Debug(string.Join(" ", "Calling FindEvent e.DateTime: " + e.DateTime.ToString(),
					"CameraFQID: " + imageViewer_.CameraFQID));

				var analyticsEvent = FindEvent(e.DateTime, imageViewer_.CameraFQID);
				if (analyticsEvent != null)
				{
					Logger.Debug(string.Join(" ", "Calling _dicAddOnParser.Add e.DateTime: " + e.DateTime.ToString(),
						"Timestamp: " + analyticsEvent.EventHeader.Timestamp.ToString()));
					// The cached event is replaced only when a new one is found. Otherwise the
					// previous event stays and is reused for later frames.
					currentEvent_ = Tuple.Create(analyticsEvent, new OverlayCollection(analyticsEvent.Vendor.CustomData));
				}
					
			}
			catch (Exception ex)
			{
				Logger.Error($"FindEvent: cannot get events for the image (recorded {e.DateTime}). Reason: {ex} ({ex.Message}).");
			}

			// Only return the overlay if currentEvent_ is not null
			if (currentEvent_ != null)
			{
				// Picks the shapes from the event's custom data that match the frame's time.
				Stream overlay = currentEvent_.Item2.GetStream(e.DateTime);
				var evt = currentEvent_.Item1;
				
				// Clear the overlay shapes if no longer valid
				if (e.DateTime < evt.StartTime.AddSeconds(-1) || e.DateTime > evt.EndTime.AddSeconds(1))
				{
					overlay = null; // Clear the shapes from the overlay
				}

				RaiseOverlayEvent(overlay);
			}
		}

		/// <summary>
		/// Clears the analytics overlay when the view switches to live.
		/// </summary>
		private void StartLiveEvent(object sender, PassRequestEventArgs e)
		{
			if (sender != imageViewer_)
				return;

			Logger.Debug("MADOverlay.StartLiveEvent()", imageViewer_.CameraName);

			RaiseOverlayEvent(null);
		}

		private VideoOS.Platform.Data.AnalyticsEvent FindEvent(DateTime dateTime, FQID cameraFQID)
		{
			// Defines the search window. A frame at 10:00:00 queries events that started between
			// 09:59:30 and 10:00:30.
			var tsToAdd = TimeSpan.FromSeconds(30); // adjust to your needs. Should be used in filtering the events
			AnalyticsEvent ret = null;

			// The filter restricts by source and start time only. The camera is matched afterwards
			// on each returned line.
			_filter.Conditions = new[]
			{
				new Condition { Operator = Operator.EqualTo, Target = Target.Source, Value = "GARVAREN"},
				new Condition { Operator = Operator.GreaterOrEqual, Target = Target.StartTime, Value = (dateTime - tsToAdd).ToString("yyyy-MM-ddTHH:mm:ss.fff") },
				new Condition { Operator = Operator.LessOrEqual, Target = Target.StartTime, Value = (dateTime + tsToAdd).ToString("yyyy-MM-ddTHH:mm:ss.fff") }
			};


			Logger.Debug($"Calling GetEventLines() with a filter +-{(int) tsToAdd.TotalSeconds} seconds around, ",
				dateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"));

			// Only the first 10 event lines are read. A matching event beyond them is not found.
			var sortedEvents = _alarmCommandClient.GetEventLines(0, 10, _filter);
			Logger.Debug("Number of EventLines received:", sortedEvents.Length);
			foreach (var eventLine in sortedEvents)
			{
				if (eventLine.CameraId == cameraFQID.ObjectId)
				{
					var analyticsEvent = _alarmCommandClient.GetEvent(eventLine.Id) as VideoOS.Platform.Data.AnalyticsEvent;

					// The bounds are strict, so a frame exactly at the start or end time does not
					// select the event, unlike the one-second tolerance used in handleEvent.
					if (analyticsEvent != null && analyticsEvent.StartTime < dateTime && analyticsEvent.EndTime > dateTime)
					{
						ret = analyticsEvent;
						Logger.Debug(string.Join(" ", "Event found: Timestamp: " + analyticsEvent.EventHeader,
							"StartTime: " + analyticsEvent.StartTime.ToString(),
							"EndTime: " + analyticsEvent.EndTime.ToString()));
						break;
					}
				}
			}

			return ret;
		}
		#endregion

	} // Class

} // Namespace
