/*
 * Attaches overlay providers to each Smart Client image viewer and draws the overlays they report.
 * Init loads the overlay settings, subscribes to settings-update messages that reload them, and
 * then listens for new viewers. Each new viewer gets three providers whose OverlayEvent feeds one
 * shared handler, and they are kept in a dictionary keyed by viewer until that viewer closes. The
 * handler either clears an overlay or renders it to a bitmap, using isVisible to filter display
 * nodes by semantic ID, and applies the result on the UI thread.
 */
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using VideoOS.Platform.Messaging;

namespace LorviNex.Background
{
    public class LorviNexBackgroundPlugin : BackgroundPlugin
    {
        private const bool Scale = true;
        private const bool Scalewithzoom = true;
        private const bool Keepaspect = false;

        /// <summary>
        /// Maps each open viewer to the providers created for it, so CloseEvent can unsubscribe and
        /// dispose exactly those; entries exist only for viewers created while overlays were
        /// enabled.
        /// </summary>
        private Dictionary<ImageViewerAddOn, IList<IOverlayProvider>> _overlayProviders = new Dictionary<ImageViewerAddOn, IList<IOverlayProvider>>();
        /// <summary>
        /// Replaced wholesale on each reload and read by the viewer, overlay and visibility
        /// handlers, so it must be loaded before the first viewer event.
        /// </summary>
        private OverlayConfiguration _overlayConfiguration;

        public override Guid Id
        {
            get { return LorviNexDefinition.LorviNexBackgroundPlugin; }
        }

        public override string Name
        {
            get { return "LorviNex BackgroundPlugin"; }
        }

        public override void Init()
        {
            // Any properties-updated message triggers a reload; the message content and its sender
            // are ignored.
            EnvironmentManager.Instance.RegisterReceiver(PropertyChangedReceiver,
                new MessageIdFilter(LorviNexDefinition.PropertiesUpdated));

            var servers = Configuration.Instance.GetItemsByKind(Kind.Server);
            Logger.Debug("Number of servers found:", servers.Count);
            
            // Loaded before subscribing to viewer events because NewImageViewerControlEvent
            // dereferences _overlayConfiguration.
            UpdateConfiguration();
            ClientControl.Instance.NewImageViewerControlEvent += NewImageViewerControlEvent;
        }

        private object PropertyChangedReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            UpdateConfiguration();
            return null;
        }

        private void UpdateConfiguration()
        {
            _overlayConfiguration = OverlayConfiguration.Load(this);
        }

        public override void Close()
        {
            ClientControl.Instance.NewImageViewerControlEvent -= NewImageViewerControlEvent;
        }

        public override List<EnvironmentType> TargetEnvironments
        {
            get { return new List<EnvironmentType> {EnvironmentType.SmartClient}; }
        }

        private void NewImageViewerControlEvent(ImageViewerAddOn imageViewerAddOn)
        {
            // Checked only when the viewer is created: a viewer opened while overlays are off
            // never gets providers, even if the settings later enable them.
            if (!_overlayConfiguration.ShouldShowAnyOverlay) return;
            
            imageViewerAddOn.CloseEvent += CloseEvent;

            var overlayProviders = new List<IOverlayProvider>
            {
                new MADOverlay(imageViewerAddOn),
                new LiveOverlay(imageViewerAddOn),
                new PlaybackOverlay(imageViewerAddOn)
            };

            foreach (var overlayProvider in overlayProviders)
                overlayProvider.OverlayEvent += OverlayEvent;

            // Dictionary.Add throws if the same viewer instance is reported twice.
            _overlayProviders.Add(imageViewerAddOn, overlayProviders);
        }

        private void CloseEvent(object sender, EventArgs e)
        {
            var imageViewerAddOn = sender as ImageViewerAddOn;
            if (imageViewerAddOn == null) return;

            IList<IOverlayProvider> overlayProviders;

            // If the viewer has no entry, TryGetValue leaves overlayProviders null, so only the
            // close subscription is removed.
            _overlayProviders.TryGetValue(imageViewerAddOn, out overlayProviders);
            _overlayProviders.Remove(imageViewerAddOn);
            imageViewerAddOn.CloseEvent -= CloseEvent;

            // The closed viewer's entry is removed from the dictionary before its providers are disposed.
            if (overlayProviders != null)
                foreach (var overlayProvider in overlayProviders)
                {
                    overlayProvider.OverlayEvent -= OverlayEvent;
                    overlayProvider.Dispose();
                }
        }

        private void OverlayEvent(object sender, OverlayEventArgs e)
        {
            // A null overlay, or overlays turned off, clears the slot given by OverlayID instead
            // of drawing; setting changes reach existing viewers here on their next event.
            if (e.Overlay == null || !_overlayConfiguration.ShouldShowAnyOverlay)
            {
                try
                {
                    ClientControl.Instance.CallOnUiThread(() => e.ImageViewerAddOn.ClearOverlay(e.OverlayID));
                }
                catch (Exception exception)
                {
                    EnvironmentManager.Instance.ExceptionDialog("MessageHandler", exception);
                }
                return;
            }

            // The renderer gets isVisible as a per-node callback, plus the configured font size.
            var bitmap = Renderer.Render(
                e.Overlay,
                isVisible,
                _overlayConfiguration.FontSize
            );

            // A null bitmap leaves any overlay already shown in place.
            if (bitmap == null) return;
            try
            {
                ClientControl.Instance.CallOnUiThread(() => e.ImageViewerAddOn.SetOverlay(
                    bitmap,
                    e.OverlayID,
                    false,
                    true,
                    true,
                    1,
                    DockStyle.Top,
                    DockStyle.Left,
                    0,
                    0));
            }
            catch (Exception exception)
            {
                EnvironmentManager.Instance.ExceptionDialog("MessageHandler", exception);
            }
            bitmap.Dispose();
        }

        /// <summary>
        /// Returns a pair for a node: Item1 says whether its kind is enabled in the settings, and
        /// Item2 is true only for privacy kinds while UnveilPrivacy is off. A null node gives
        /// (false, false).
        /// </summary>
        private Tuple<bool, bool> isVisible(IDisplayNode node)
        {
            if (node == null)
                return Tuple.Create(false, false);

            switch (node.DisplayHeader.semanticID)
            {
                case (ushort) SemanticIDs.Semantic_DetectionZone:
                case (ushort) SemanticIDs.Semantic_DetectionZoneImportant:
                    return Tuple.Create(_overlayConfiguration.ShowDetectionZones, false);

                case (ushort) SemanticIDs.Semantic_AlertObj_Current:
                case (ushort) SemanticIDs.Semantic_Text:
                    return Tuple.Create(true, false);

                case (ushort) SemanticIDs.Semantic_PreAlertObj_Current:
                    return Tuple.Create(_overlayConfiguration.ShowPreAlarmObjects, false);

                case (ushort) SemanticIDs.Semantic_AlertObj_Sleeping:
                    return Tuple.Create(_overlayConfiguration.ShowSleepingObjects, false);

                case (ushort) SemanticIDs.Semantic_PreAlertObj_Sleeping:
                    // Sleeping pre-alarm objects need both switches; for example,
                    // ShowPreAlarmObjects true with ShowSleepingObjects false gives (false,
                    // false).
                    return Tuple.Create(_overlayConfiguration.ShowPreAlarmObjects && _overlayConfiguration.ShowSleepingObjects, false);
                case (ushort) SemanticIDs.Semantic_Object_Trace:
                    return Tuple.Create(_overlayConfiguration.ShowObjectTraces, false);

                case (ushort) SemanticIDs.Semantic_Diagnose:
                    return Tuple.Create(_overlayConfiguration.DrawTextInserts, false);

                case (ushort) SemanticIDs.Semantic_Hidden:
                    return Tuple.Create(_overlayConfiguration.ShowHiddenOverlays, false);

                case (ushort) SemanticIDs.Semantic_ZonePrivacy:
                case (ushort) SemanticIDs.Semantic_ZonePrivacy_Irreversible:
                case (ushort) SemanticIDs.Semantic_ObscuredObject_Current:
                case (ushort) SemanticIDs.Semantic_ObscuredObject_Current_Irreversible:
                case (ushort) SemanticIDs.Semantic_ObscuredFaceObj_Current:
                    // Example: ShowPrivacyOverlays true with UnveilPrivacy false gives (true,
                    // true); with UnveilPrivacy true it gives (true, false).
                    return Tuple.Create(_overlayConfiguration.ShowPrivacyOverlays, !_overlayConfiguration.UnveilPrivacy);

                case (ushort) SemanticIDs.Semantic_None:
                // Kinds without a case, such as Semantic_ObjectClassification and the two
                // detection-zone _Irreversible values, land here and are always shown.
                default:
                    return Tuple.Create(true, false);
            }
        }


    }
}
