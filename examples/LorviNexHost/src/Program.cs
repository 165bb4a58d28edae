// Example: plays the video client's part for the LorviNex plug-in, on the host stand-in
// (stubs/VideoOS.Platform). It loads LorviNex.dll, creates its definition, initializes its
// background plug-in, gives it a camera with a related metadata item, opens an image viewer,
// feeds metadata (written with 006's MetaDataWriter) and an alarm event, uses the options page,
// and writes each overlay bitmap the plug-in sets to a PNG file.
// Usage: LorviNexHost.exe [output folder]   (default: ./overlays)
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GARVAREN.VM.MetaData;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Live;
using VideoOS.Platform.Metadata;

namespace LorviNexHost
{
    public static class Program
    {
        private static string _outputFolder;
        private static string _step = "";
        private static int _count;
        private static readonly AutoResetEvent _madOverlay = new AutoResetEvent(false);

        private static int Main(string[] args)
        {
            _outputFolder = Path.GetFullPath(args.Length > 0 ? args[0] : "overlays");
            Directory.CreateDirectory(_outputFolder);

            VideoOS.Platform.SDK.Environment.Initialize();

            // Load the plug-in as the client does: its assembly, then its definition.
            var pluginFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LorviNex.dll");
            var definitionType = Assembly.LoadFrom(pluginFile).GetTypes()
                .First(t => typeof(PluginDefinition).IsAssignableFrom(t) && !t.IsAbstract);
            var definition = (PluginDefinition) Activator.CreateInstance(definitionType);
            definition.Init();
            Console.WriteLine("Loaded {0}: {1}, {2} background plug-in(s), {3} options page(s)", Path.GetFileName(pluginFile),
                definition.Name, definition.BackgroundPlugins.Count, definition.OptionsDialogPlugins.Count);

            // The administrator lets users lift the privacy veil (shared options of the plug-in).
            var backgroundPlugin = definition.BackgroundPlugins[0];
            var shared = new XmlDocument();
            shared.LoadXml("<LorviNex><AllowUnveilPrivacy>true</AllowUnveilPrivacy></LorviNex>");
            Configuration.Instance.SaveOptionsConfiguration(backgroundPlugin.Id, false, shared.DocumentElement);

            // A camera with a related metadata item.
            var serverId = Configuration.Instance.ServerFQID.ServerId;
            var camera = new Item(new FQID(serverId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Camera), "Gate camera");
            var metadata = new Item(new FQID(serverId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Metadata), "Gate camera metadata");
            camera.AddRelated(metadata);
            Configuration.Instance.AddItem(camera);
            Configuration.Instance.AddItem(metadata);

            foreach (var plugin in definition.BackgroundPlugins)
                plugin.Init();

            // An image viewer on that camera.
            var viewer = new ImageViewerAddOn {CameraFQID = camera.FQID, CameraName = camera.Name};
            viewer.OverlayChanged += OverlayChanged;
            ClientControl.Instance.RaiseNewImageViewerControl(viewer);

            var frameTime = new DateTime(2026, 1, 15, 10, 0, 0);

            _step = "live";
            viewer.StartLive();
            MetadataLiveSource.SendContent(metadata.FQID, ToStream(Frame(frameTime)));
            _step = "live-connection-lost";
            MetadataLiveSource.SendStatus(metadata.FQID, StatusFlags.ConnectionLost);

            _step = "playback-before-recording";
            MetadataPlaybackSource.Record(metadata.FQID, frameTime, ToStream(Frame(frameTime)));
            viewer.ShowRecordedImage(frameTime.AddSeconds(-10));
            _step = "playback";
            viewer.ShowRecordedImage(frameTime.AddMilliseconds(200));
            WaitForMad();

            // The user unveils privacy on the options page and saves.
            _step = "options-unveil-privacy";
            var optionsPlugin = definition.OptionsDialogPlugins[0];
            var page = optionsPlugin.GenerateUserControl();
            ((CheckBox) page.Controls["unveilPrivacy"]).Checked = true;
            optionsPlugin.SaveChanges();
            _step = "playback-privacy-unveiled";
            viewer.ShowRecordedImage(frameTime.AddMilliseconds(400));
            WaitForMad();

            // The VMS holds an alarm event that carries its frames, as 001 sends it.
            var alarmTime = frameTime.AddMinutes(5);
            var alarmFrames = new[] {alarmTime, alarmTime.AddSeconds(2)}
                .Select(t => Convert.ToBase64String(AlarmFrame(t)) + "*");
            var analyticsEvent = new AnalyticsEvent
            {
                EventHeader = new EventHeader
                {
                    ID = Guid.NewGuid(),
                    Timestamp = alarmTime,
                    Type = "Alarm",
                    Message = "Intrusion",
                    Source = new EventSource {Name = "127.0.0.1", FQID = camera.FQID}
                },
                StartTime = alarmTime,
                EndTime = alarmTime.AddSeconds(5),
                Vendor = new Vendor {Name = "GARVAREN", CustomData = string.Concat(alarmFrames)}
            };
            VideoOS.Platform.Proxy.AlarmClient.AlarmClientManager.AddEvent(analyticsEvent);
            _step = "alarm";
            viewer.ShowRecordedImage(alarmTime.AddSeconds(2));
            WaitForMad();

            // The user turns overlays off and saves.
            _step = "options-overlays-off";
            page = optionsPlugin.GenerateUserControl();
            ((CheckBox) page.Controls["enableOverlays"]).Checked = false;
            optionsPlugin.SaveChanges();
            _step = "playback-overlays-off";
            viewer.ShowRecordedImage(frameTime.AddMilliseconds(600));
            WaitForMad();

            _step = "close";
            viewer.Close();
            foreach (var plugin in definition.BackgroundPlugins)
                plugin.Close();
            definition.Close();
            Console.WriteLine("{0} overlay(s) written to {1}", _count, _outputFolder);
            return 0;
        }

        private static void OverlayChanged(int overlayId, System.Drawing.Bitmap bitmap)
        {
            var step = _step;
            if (bitmap == null)
                Console.WriteLine("[{0}] overlay {1} cleared", step, overlayId);
            else
            {
                var file = Path.Combine(_outputFolder, string.Format("{0:00}-{1}-{2}.png", Interlocked.Increment(ref _count), step, overlayId));
                bitmap.Save(file, ImageFormat.Png);
                Console.WriteLine("[{0}] overlay {1} set: {2}x{3} -> {4}", step, overlayId, bitmap.Width, bitmap.Height, file);
            }
            if (overlayId == 84600)
                _madOverlay.Set();
        }

        /// <summary>
        /// The analytics overlay is looked up on a worker task; waits a moment for its answer, which
        /// comes only while an alarm event covers the frame.
        /// </summary>
        private static void WaitForMad()
        {
            _madOverlay.WaitOne(TimeSpan.FromSeconds(1));
        }

        public static MetadataStream ToStream(byte[] data)
        {
            var stream = new MetadataStream();
            stream.OriginalData.AddRange(data);
            return stream;
        }

        /// <summary>
        /// A live or recorded frame: an alarm object (rectangle), a privacy zone (polygon) and a
        /// text.
        /// </summary>
        private static byte[] Frame(DateTime time)
        {
            return Write(time, new List<DisplayElement>
            {
                new DisplayElement(1, ElementID.Display_Rectangle, new GARVAREN.VM.MetaData.Rectangle
                {
                    Info = Header(SemanticID.AlertObj_Current, 1, 255, 255, 0, 0, StyleType.Default), X = 80, Y = 120, Width = 160, Height = 220
                }),
                new DisplayElement(1, ElementID.Display_Polygon, new Polygon
                {
                    Info = Header(SemanticID.ZonePrivacy, 2, 255, 0, 0, 255, StyleType.Default),
                    Points = new[] {P(380, 60), P(600, 90), P(560, 300), P(400, 260)}
                }),
                new DisplayElement(1, ElementID.Display_Text, new Text
                {
                    Info = Header(SemanticID.Text, 3, 255, 255, 255, 0, StyleType.Default),
                    X1 = 80, X2 = 400, Y1 = 350, Y2 = 390, Alignment = AlignmentType.Default, Font = FontType.Default, TextValue = "Person 1 - zone A"
                })
            });
        }

        /// <summary>
        /// A frame of an alarm event: the alarm object (ellipse) and a line it crossed.
        /// </summary>
        private static byte[] AlarmFrame(DateTime time)
        {
            return Write(time, new List<DisplayElement>
            {
                new DisplayElement(1, ElementID.Display_Ellipse, new Ellipse
                {
                    Info = Header(SemanticID.AlertObj_Current, 1, 255, 255, 128, 0, StyleType.Default), Cx = 320, Cy = 240, Rx = 90, Ry = 60
                }),
                new DisplayElement(1, ElementID.Display_Line, new Line
                {
                    Info = Header(SemanticID.DetectionZone, 2, 255, 0, 255, 0, StyleType.Default), X1 = 40, Y1 = 420, X2 = 600, Y2 = 420
                })
            });
        }

        public static byte[] Write(DateTime time, List<DisplayElement> elements)
        {
            byte[] data;
            var displays = elements.GroupBy(e => e.FunctionModule).ToDictionary(g => g.Key, g => g.ToList());
            if (!new MetaDataWriter().WriteStream(displays, General(640, 480, time), Status(), out data))
                throw new InvalidOperationException("MetaDataWriter wrote an inconsistent stream");
            return data;
        }

        /// <summary>
        /// The frame's general element (GNRL) as MetaDataReader reads it.
        /// </summary>
        private static byte[] General(ushort width, ushort height, DateTime time)
        {
            var name = System.Text.Encoding.ASCII.GetBytes("Gate camera");
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            w.Write(width);
            w.Write(height);
            w.Write((ushort) time.Year);
            w.Write((byte) time.Month);
            w.Write((byte) time.Day);
            w.Write((byte) time.Hour);
            w.Write((byte) time.Minute);
            w.Write((ushort) (time.Second * 1000 + time.Millisecond));
            w.Write((time - new DateTime(1970, 1, 1)).TotalSeconds);
            w.Write(1u);
            w.Write((ushort) name.Length);
            w.Write(name);
            return Element(ElementID.General, body.ToArray());
        }

        /// <summary>
        /// The frame's status element (STTS) as MetaDataReader reads it, with no alarms.
        /// </summary>
        private static byte[] Status()
        {
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            w.Write(1u);
            w.Write((ushort) 1);
            w.Write(new byte[] {1, 0, 0, 0, 0, 0});
            w.Write((byte) 0);
            return Element(ElementID.Status, body.ToArray());
        }

        private static byte[] Element(ElementID id, byte[] body)
        {
            var element = new MemoryStream();
            var w = new BinaryWriter(element);
            w.Write((uint) id);
            w.Write((uint) (body.Length + 8));
            w.Write(body);
            return element.ToArray();
        }

        private static DisplayHeader Header(SemanticID semanticId, ushort displayId, byte a, byte r, byte g, byte b, StyleType style)
        {
            return new DisplayHeader {SemanticID = semanticId, DisplayID = displayId, ColorA = a, ColorR = r, ColorG = g, ColorB = b, Style = style};
        }

        private static GARVAREN.VM.MetaData.Point P(ushort x, ushort y)
        {
            return new GARVAREN.VM.MetaData.Point {X = x, Y = y};
        }
    }
}
