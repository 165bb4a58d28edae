/*
 * Provides the fixture and frame helpers for the LorviNex tests. The LorviNexHost constructor sets
 * things up in a fixed order: start the SDK environment, init the definition, save the options,
 * register a camera with a related metadata item, init the plugin, and raise a viewer. The
 * viewer's OverlayChanged events are queued under a lock, and Next waits on that queue with
 * Monitor until a change for one overlay id arrives or five seconds pass. Frames builds metadata
 * frames through the example host's writer and checks pixel colours in the rendered overlays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using GARVAREN.VM.MetaData;
using LorviNex;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using Xunit;
using Bitmap = System.Drawing.Bitmap;
using Example = LorviNexHost.Program;

namespace BackEnd.Tests.LorviNex
{
    /// <summary>
    /// Plays the video client for the plug-in on the host stand-in: loads the definition, starts its
    /// background plug-in with default options, and opens a viewer on a new camera with a related
    /// metadata item. The host's state is shared, so the LorviNex tests run one at a time.
    /// </summary>
    internal sealed class LorviNexHost : IDisposable
    {
        public readonly LorviNexDefinition Definition = new LorviNexDefinition();
        public readonly BackgroundPlugin Plugin;
        public readonly Item Camera;
        public readonly Item Metadata;
        public readonly ImageViewerAddOn Viewer;
        private readonly List<Tuple<int, Bitmap>> _changes = new List<Tuple<int, Bitmap>>();

        public LorviNexHost(OverlayConfiguration options = null, bool allowUnveilPrivacy = false)
        {
            // Initialize returns at once when an environment instance already exists, so a host
            // started after earlier tests in the process reuses theirs.
            VideoOS.Platform.SDK.Environment.Initialize();
            Definition.Init();
            Plugin = Definition.BackgroundPlugins[0];

            var shared = new System.Xml.XmlDocument();
            // Both option documents are saved before Plugin.Init further down, so they are in
            // place when the plugin starts.
            shared.LoadXml("<LorviNex><AllowUnveilPrivacy>" + (allowUnveilPrivacy ? "true" : "false") + "</AllowUnveilPrivacy></LorviNex>");
            Configuration.Instance.SaveOptionsConfiguration(Plugin.Id, false, shared.DocumentElement);
            (options ?? new OverlayConfiguration()).Save((global::LorviNex.Background.LorviNexBackgroundPlugin) Plugin);

            var serverId = Configuration.Instance.ServerFQID.ServerId;
            // Camera and metadata each get a new object id on the configured server, so each
            // host's items differ from those of hosts made earlier in the process.
            Camera = new Item(new FQID(serverId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Camera), "camera");
            Metadata = new Item(new FQID(serverId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Metadata), "metadata " + Guid.NewGuid());
            // The tests send frames to Metadata's FQID while the viewer is given only the camera,
            // and this relation is the only link between the two set up here.
            Camera.AddRelated(Metadata);
            Configuration.Instance.AddItem(Camera);
            Configuration.Instance.AddItem(Metadata);

            Plugin.Init();
            Viewer = new ImageViewerAddOn {CameraFQID = Camera.FQID, CameraName = Camera.Name};
            // The handler is attached before RaiseNewImageViewerControl, so changes raised while
            // the viewer is being announced are queued as well.
            Viewer.OverlayChanged += (id, bitmap) =>
            {
                lock (_changes)
                {
                    _changes.Add(Tuple.Create(id, bitmap));
                    // PulseAll wakes a Next that is blocked in Monitor.Wait on the same list.
                    Monitor.PulseAll(_changes);
                }
            };
            ClientControl.Instance.RaiseNewImageViewerControl(Viewer);
        }

        /// <summary>
        /// The next change of the overlay with this id after those already seen (null: cleared).
        /// </summary>
        public Bitmap Next(int overlayId)
        {
            lock (_changes)
            {
                var deadline = DateTime.UtcNow.AddSeconds(5);
                while (true)
                {
                    // This finds the earliest queued change with the id, and RemoveRange drops it
                    // along with every earlier change of any id. For example, with [live A,
                    // playback B, live C], Next(live) returns A and leaves [B, C].
                    var index = _changes.FindIndex(c => c.Item1 == overlayId);
                    if (index >= 0)
                    {
                        var change = _changes[index];
                        _changes.RemoveRange(0, index + 1);
                        return change.Item2;
                    }
                    // The time left is computed again on each pass, so wake-ups for other ids do
                    // not extend the five seconds; Wait releases the lock while it waits, which
                    // lets the handler add changes.
                    var left = deadline - DateTime.UtcNow;
                    Assert.True(left > TimeSpan.Zero, "no change of overlay " + overlayId);
                    Monitor.Wait(_changes, left);
                }
            }
        }

        public void Dispose()
        {
            // Closes the parts in reverse order of setup. The SDK environment is not uninitialized
            // here, so it carries over to later tests.
            Viewer.Close();
            Plugin.Close();
            Definition.Close();
        }
    }

    /// <summary>
    /// Metadata frames written by the example host (006's MetaDataWriter, on a 640x480 image).
    /// </summary>
    internal static class Frames
    {
        public static byte[] Write(DateTime time, params DisplayElement[] elements)
        {
            // Copies the params array into the list that Example.Write takes.
            return Example.Write(time, elements.ToList());
        }

        public static DisplayElement Box(SemanticID semanticId, Color color, int x, int y, StyleType style = StyleType.Filled)
        {
            // Builds a 40x40 rectangle whose top-left corner is at x,y, so x+20,y+20 is its
            // centre. The ushort casts wrap any value outside 0..65535.
            return new DisplayElement(1, ElementID.Display_Rectangle, new GARVAREN.VM.MetaData.Rectangle
            {
                Info = Header(semanticId, color, style), X = (ushort) x, Y = (ushort) y, Width = 40, Height = 40
            });
        }

        public static DisplayElement Ellipse(SemanticID semanticId, Color color, int cx, int cy)
        {
            // Builds an ellipse with radii 30 and 20, spanning cx-30..cx+30 and cy-20..cy+20. For
            // example, the centre 400,240 covers 370..430 horizontally.
            return new DisplayElement(1, ElementID.Display_Ellipse, new GARVAREN.VM.MetaData.Ellipse
            {
                Info = Header(semanticId, color, StyleType.Filled), Cx = (ushort) cx, Cy = (ushort) cy, Rx = 30, Ry = 20
            });
        }

        private static DisplayHeader Header(SemanticID semanticId, Color color, StyleType style)
        {
            // Every element gets DisplayID 1, and the colour is copied channel by channel, alpha
            // included.
            return new DisplayHeader {SemanticID = semanticId, DisplayID = 1, ColorA = color.A, ColorR = color.R, ColorG = color.G, ColorB = color.B, Style = style};
        }

        /// <summary>
        /// True when the pixel has (nearly) this colour.
        /// </summary>
        public static bool Has(Bitmap bitmap, int x, int y, Color color)
        {
            var pixel = bitmap.GetPixel(x, y);
            // A pixel matches when its alpha is above 200 and each channel is within 15 of the
            // target; for example, (255, 250, 10, 5) counts as Red.
            return pixel.A > 200 && Math.Abs(pixel.R - color.R) < 16 && Math.Abs(pixel.G - color.G) < 16 && Math.Abs(pixel.B - color.B) < 16;
        }
    }
}
