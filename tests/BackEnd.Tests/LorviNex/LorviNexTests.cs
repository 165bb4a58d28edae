/*
 * Tests the LorviNex plug-in through LorviNexHost. They cover live and playback metadata drawn
 * onto overlays, alarm events whose custom data carries frames, options that switch overlays off
 * or clamp the font size, per-semantic-id filtering, and the parser and renderer on damaged bytes.
 * Each test builds its own host and disposes it, writes frames with Frames.Write, and reads
 * overlay changes with Next by overlay id.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GARVAREN.VM.MetaData;
using LorviNex;
using LorviNex.Client;
using VideoOS.Platform;
using VideoOS.Platform.Data;
using VideoOS.Platform.Live;
using Xunit;
using Bitmap = System.Drawing.Bitmap;
using Example = LorviNexHost.Program;

namespace BackEnd.Tests.LorviNex
{
    // The host stand-in is process-wide, and the streaming server's tests start and stop its SDK
    // environment (EnvironmentManager.Instance), so these run with them, one at a time.
    [Collection("Machine")]
    public class LorviNexTests
    {
        /// <summary>
        /// These ids tell overlay changes apart in host.Next: alarm-event frames, live metadata and
        /// recorded metadata.
        /// </summary>
        private const int MadOverlay = 84600;
        private const int LiveOverlay = 84601;
        private const int PlaybackOverlay = 84602;
        private static readonly Color Red = Color.FromArgb(255, 255, 0, 0);
        private static readonly Color Orange = Color.FromArgb(255, 255, 128, 0);
        /// <summary>
        /// Recording times and seek positions in the tests are offsets from this fixed time.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2026, 1, 15, 10, 0, 0);

        [Fact]
        public void Live_metadata_is_drawn_and_a_lost_connection_clears_it()
        {
            using (var host = new LorviNexHost())
            {
                // Live mode is started before the frame is sent, so the frame goes to the live
                // overlay.
                host.Viewer.StartLive();
                MetadataLiveSource.SendContent(host.Metadata.FQID, Example.ToStream(Frames.Write(Time, Frames.Box(SemanticID.AlertObj_Current, Red, 100, 100))));

                // The box spans 100..140 on both axes, so 120,120 lies inside it and 300,300
                // outside.
                var overlay = host.Next(LiveOverlay);
                Assert.Equal(new Size(640, 480), overlay.Size);
                Assert.True(Frames.Has(overlay, 120, 120, Red));
                Assert.False(Frames.Has(overlay, 300, 300, Red));

                // A lost connection makes the next live change null, which means the overlay was
                // cleared.
                MetadataLiveSource.SendStatus(host.Metadata.FQID, StatusFlags.ConnectionLost);
                Assert.Null(host.Next(LiveOverlay));
            }
        }

        [Fact]
        public void Playback_draws_the_recorded_metadata_and_a_frame_without_any_clears()
        {
            using (var host = new LorviNexHost())
            {
                // The frame is recorded at Time. Seeking 200 ms later draws it, while seeking 10 s
                // before any recording clears the overlay.
                MetadataPlaybackSource.Record(host.Metadata.FQID, Time, Example.ToStream(Frames.Write(Time, Frames.Box(SemanticID.AlertObj_Current, Red, 100, 100))));

                host.Viewer.ShowRecordedImage(Time.AddMilliseconds(200));
                Assert.True(Frames.Has(host.Next(PlaybackOverlay), 120, 120, Red));

                host.Viewer.ShowRecordedImage(Time.AddSeconds(-10));
                Assert.Null(host.Next(PlaybackOverlay));
            }
        }

        [Fact]
        public void An_alarm_event_covering_the_frame_gives_the_frames_it_carries()
        {
            using (var host = new LorviNexHost())
            {
                var start = Time.AddHours(1);
                // Builds two frames, at start and start+2s, with ellipses centred at 200,240 and
                // 400,240 (for i=1, 200+200*1=400). Each frame is Base64 text followed by '*', and
                // the two are concatenated into CustomData.
                var frames = new[] {start, start.AddSeconds(2)}
                    .Select((t, i) => Convert.ToBase64String(Frames.Write(t, Frames.Ellipse(SemanticID.AlertObj_Current, Orange, 200 + 200 * i, 240))) + "*");
                var analyticsEvent = new AnalyticsEvent
                {
                    EventHeader = new EventHeader {ID = Guid.NewGuid(), Timestamp = start, Source = new EventSource {Name = "127.0.0.1", FQID = host.Camera.FQID}},
                    StartTime = start,
                    EndTime = start.AddSeconds(5),
                    Vendor = new Vendor {Name = "GARVAREN", CustomData = string.Concat(frames)}
                };
                VideoOS.Platform.Proxy.AlarmClient.AlarmClientManager.AddEvent(analyticsEvent);

                // 2.2 s lies inside the event's 5 s span and after the second frame, so the
                // ellipse at 400 is drawn and the one at 200 is not.
                host.Viewer.ShowRecordedImage(start.AddSeconds(2.2));
                var overlay = host.Next(MadOverlay);
                Assert.True(Frames.Has(overlay, 400, 240, Orange));
                Assert.False(Frames.Has(overlay, 200, 240, Orange));

                // Two minutes is past EndTime, so no event covers this frame and the overlay is
                // cleared.
                host.Viewer.ShowRecordedImage(start.AddMinutes(2));
                Assert.Null(host.Next(MadOverlay));
            }
        }

        [Fact]
        public void Saving_options_with_overlays_off_reloads_them_and_clears_the_overlay()
        {
            using (var host = new LorviNexHost())
            {
                // An overlay must be drawn first, so the null asserted further down comes from the
                // options change and not from missing data.
                MetadataPlaybackSource.Record(host.Metadata.FQID, Time, Example.ToStream(Frames.Write(Time, Frames.Box(SemanticID.AlertObj_Current, Red, 100, 100))));
                host.Viewer.ShowRecordedImage(Time.AddSeconds(1));
                Assert.NotNull(host.Next(PlaybackOverlay));

                var options = host.Definition.OptionsDialogPlugins[0];
                var page = options.GenerateUserControl();
                ((CheckBox) page.Controls["enableOverlays"]).Checked = false;
                Assert.True(options.SaveChanges());
                Assert.Contains(EnvironmentManager.Instance.SentMessages, m => m.MessageId == LorviNexDefinition.PropertiesUpdated);

                host.Viewer.ShowRecordedImage(Time.AddSeconds(2));
                Assert.Null(host.Next(PlaybackOverlay));
            }
        }

        [Fact]
        public void Each_semantic_id_is_drawn_veiled_or_left_out_as_the_options_say()
        {
            // Eight 40x40 boxes sit in a row at y 20, spaced 60 px apart. Only the last one uses
            // StyleType.Default; the others are filled.
            var frame = Frames.Write(Time,
                Frames.Box(SemanticID.DetectionZone, Red, 20, 20),
                Frames.Box(SemanticID.AlertObj_Current, Red, 80, 20),
                Frames.Box(SemanticID.PreAlertObj_Current, Red, 140, 20),
                Frames.Box(SemanticID.PreAlertObj_Sleeping, Red, 200, 20),
                Frames.Box(SemanticID.Hidden, Red, 260, 20),
                Frames.Box(SemanticID.Object_Trace, Red, 320, 20),
                Frames.Box((SemanticID) 18, Red, 380, 20),
                Frames.Box(SemanticID.ObscuredObject_Current, Red, 440, 20, StyleType.Default));
            var options = new OverlayConfiguration
            {
                ShowDetectionZones = false, ShowPreAlarmObjects = true, ShowSleepingObjects = false, ShowHiddenOverlays = false, ShowObjectTraces = true, UnveilPrivacy = true
            };
            // Each render builds a new host, because AllowUnveilPrivacy is set only through the
            // host's constructor.
            Func<OverlayConfiguration, bool, Bitmap> render = (configuration, allowUnveil) =>
            {
                using (var host = new LorviNexHost(configuration, allowUnveil))
                {
                    MetadataPlaybackSource.Record(host.Metadata.FQID, Time, Example.ToStream(frame));
                    host.Viewer.ShowRecordedImage(Time);
                    return host.Next(PlaybackOverlay);
                }
            };

            // Unveiling is not allowed: the outlined privacy box is filled solid (veiled).
            var overlay = render(options, false);
            // Samples each box's centre, x+20,40. With these options, detection zones, sleeping
            // and hidden objects are left out, while the privacy box, outlined in the frame, shows
            // red at its centre because it is veiled.
            var drawn = new[] {20, 80, 140, 200, 260, 320, 380, 440}.Select(x => Frames.Has(overlay, x + 20, 40, Red)).ToArray();
            Assert.Equal(new[] {false, true, true, false, false, true, true, true}, drawn);

            // Allowed and unveiled: the privacy box is left out.
            overlay = render(options, true);
            // With unveiling allowed, neither the centre nor the left edge of the privacy box is
            // red, while the alert box is still drawn.
            Assert.False(Frames.Has(overlay, 460, 40, Red));
            Assert.False(Frames.Has(overlay, 440, 40, Red));
            Assert.True(Frames.Has(overlay, 100, 40, Red));
        }

        [Fact]
        public void The_parser_gives_null_for_damaged_streams_and_the_renderer_skips_a_damaged_shape()
        {
            // Two boxes, at x 100 and x 300, both with the same semantic id.
            var frame = Frames.Write(Time, Frames.Box(SemanticID.AlertObj_Current, Red, 100, 100), Frames.Box(SemanticID.AlertObj_Current, Red, 300, 100));
            Assert.NotNull(OverlayParser.Parse(frame));

            // Each variant must give null: null input, an empty array, the last 3 bytes cut off,
            // plain text, byte 8 incremented, byte 4 set to 0xFF, and the byte 8 from the end
            // overwritten.
            Assert.Null(OverlayParser.Parse(null));
            Assert.Null(OverlayParser.Parse(new byte[0]));
            Assert.Null(OverlayParser.Parse(frame.Take(frame.Length - 3).ToArray()));
            Assert.Null(OverlayParser.Parse(Encoding.ASCII.GetBytes("not a metadata stream at all")));
            var wrongLength = (byte[]) frame.Clone();
            wrongLength[8]++;
            Assert.Null(OverlayParser.Parse(wrongLength));
            var brokenSize = (byte[]) frame.Clone();
            brokenSize[4] = 0xFF;
            Assert.Null(OverlayParser.Parse(brokenSize));
            var noFooter = (byte[]) frame.Clone();
            noFooter[frame.Length - 8] = (byte) 'X';
            Assert.Null(OverlayParser.Parse(noFooter));

            // The second box's size runs past its display: it is left out, the first is drawn.
            var badShape = (byte[]) frame.Clone();
            // The second search starts one byte past the first "DREC", so it finds the second box.
            // The 0xFFFF written 4 bytes after it corrupts only that shape.
            var second = IndexOf(badShape, "DREC", IndexOf(badShape, "DREC", 0) + 1);
            BitConverter.GetBytes(0xFFFFu).CopyTo(badShape, second + 4);
            // The selector returns the same pair for every node, so no semantic id is filtered out
            // and only the damaged shape can be missing.
            var bitmap = Renderer.Render(OverlayParser.Parse(badShape), node => Tuple.Create(true, false), 9);
            Assert.True(Frames.Has(bitmap, 120, 120, Red));
            Assert.False(Frames.Has(bitmap, 320, 120, Red));
        }

        [Fact]
        public void A_stored_font_size_is_kept_within_5_to_20()
        {
            using (var host = new LorviNexHost())
            {
                // Each pair is a stored size and the size expected back: 99 gives 20, 1 gives 5,
                // and 12 stays 12.
                foreach (var stored in new[] {Tuple.Create(99, 20), Tuple.Create(1, 5), Tuple.Create(12, 12)})
                {
                    var xml = new XmlDocument();
                    xml.LoadXml("<OverlayConfiguration><FontSize>" + stored.Item1 + "</FontSize></OverlayConfiguration>");
                    Configuration.Instance.SaveOptionsConfiguration(host.Plugin.Id, true, xml.DocumentElement);

                    // A new page is generated after each save, so it reads the value that was just
                    // stored.
                    var page = (LorviNexOptionsDialogUserControl) host.Definition.OptionsDialogPlugins[0].GenerateUserControl();
                    Assert.Equal(stored.Item2, page.Configuration.FontSize);
                }
            }
        }

        /// <summary>
        /// Searches linearly from the given index and returns -1 when the id does not occur. Skip
        /// rescans from the start of the array for each position, which is fine for frames this
        /// small.
        /// </summary>
        private static int IndexOf(byte[] data, string id, int from)
        {
            var bytes = Encoding.ASCII.GetBytes(id);
            for (var i = from; i <= data.Length - bytes.Length; i++)
                if (data.Skip(i).Take(bytes.Length).SequenceEqual(bytes))
                    return i;
            return -1;
        }
    }
}
