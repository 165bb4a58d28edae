using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using GARVAREN.VM.MetaData;
using LorviNex;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Metadata;
using Xunit;
using Bitmap = System.Drawing.Bitmap;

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
            VideoOS.Platform.SDK.Environment.Initialize();
            Definition.Init();
            Plugin = Definition.BackgroundPlugins[0];

            var shared = new System.Xml.XmlDocument();
            shared.LoadXml("<LorviNex><AllowUnveilPrivacy>" + (allowUnveilPrivacy ? "true" : "false") + "</AllowUnveilPrivacy></LorviNex>");
            Configuration.Instance.SaveOptionsConfiguration(Plugin.Id, false, shared.DocumentElement);
            (options ?? new OverlayConfiguration()).Save((global::LorviNex.Background.LorviNexBackgroundPlugin) Plugin);

            var serverId = Configuration.Instance.ServerFQID.ServerId;
            Camera = new Item(new FQID(serverId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Camera), "camera");
            Metadata = new Item(new FQID(serverId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Metadata), "metadata " + Guid.NewGuid());
            Camera.AddRelated(Metadata);
            Configuration.Instance.AddItem(Camera);
            Configuration.Instance.AddItem(Metadata);

            Plugin.Init();
            Viewer = new ImageViewerAddOn {CameraFQID = Camera.FQID, CameraName = Camera.Name};
            Viewer.OverlayChanged += (id, bitmap) =>
            {
                lock (_changes)
                {
                    _changes.Add(Tuple.Create(id, bitmap));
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
                    var index = _changes.FindIndex(c => c.Item1 == overlayId);
                    if (index >= 0)
                    {
                        var change = _changes[index];
                        _changes.RemoveRange(0, index + 1);
                        return change.Item2;
                    }
                    var left = deadline - DateTime.UtcNow;
                    Assert.True(left > TimeSpan.Zero, "no change of overlay " + overlayId);
                    Monitor.Wait(_changes, left);
                }
            }
        }

        public void Forget()
        {
            lock (_changes) _changes.Clear();
        }

        public static MetadataStream ToStream(byte[] data)
        {
            var stream = new MetadataStream();
            stream.OriginalData.AddRange(data);
            return stream;
        }

        public void Dispose()
        {
            Viewer.Close();
            Plugin.Close();
            Definition.Close();
        }
    }

    /// <summary>
    /// Metadata frames written with 006's MetaDataWriter, on a 640x480 image.
    /// </summary>
    internal static class Frames
    {
        public static byte[] Write(DateTime time, params DisplayElement[] elements)
        {
            byte[] data;
            var displays = elements.GroupBy(e => e.FunctionModule).ToDictionary(g => g.Key, g => g.ToList());
            Assert.True(new MetaDataWriter().WriteStream(displays, General(time), Status(), out data));
            return data;
        }

        public static DisplayElement Box(SemanticID semanticId, Color color, int x, int y, StyleType style = StyleType.Filled)
        {
            return new DisplayElement(1, ElementID.Display_Rectangle, new GARVAREN.VM.MetaData.Rectangle
            {
                Info = Header(semanticId, color, style), X = (ushort) x, Y = (ushort) y, Width = 40, Height = 40
            });
        }

        public static DisplayElement Ellipse(SemanticID semanticId, Color color, int cx, int cy)
        {
            return new DisplayElement(1, ElementID.Display_Ellipse, new GARVAREN.VM.MetaData.Ellipse
            {
                Info = Header(semanticId, color, StyleType.Filled), Cx = (ushort) cx, Cy = (ushort) cy, Rx = 30, Ry = 20
            });
        }

        public static DisplayElement Polygon(SemanticID semanticId, Color color, params int[] xy)
        {
            var points = new GARVAREN.VM.MetaData.Point[xy.Length / 2];
            for (var i = 0; i < points.Length; i++)
                points[i] = new GARVAREN.VM.MetaData.Point {X = (ushort) xy[2 * i], Y = (ushort) xy[2 * i + 1]};
            return new DisplayElement(1, ElementID.Display_Polygon, new GARVAREN.VM.MetaData.Polygon {Info = Header(semanticId, color, StyleType.Default), Points = points});
        }

        public static DisplayElement Text(string text, Color color, int x, int y)
        {
            return new DisplayElement(1, ElementID.Display_Text, new GARVAREN.VM.MetaData.Text
            {
                Info = Header(SemanticID.Text, color, StyleType.Default), X1 = (ushort) x, X2 = (ushort) (x + 300), Y1 = (ushort) y, Y2 = (ushort) (y + 40), TextValue = text
            });
        }

        private static DisplayHeader Header(SemanticID semanticId, Color color, StyleType style)
        {
            return new DisplayHeader {SemanticID = semanticId, DisplayID = 1, ColorA = color.A, ColorR = color.R, ColorG = color.G, ColorB = color.B, Style = style};
        }

        private static byte[] General(DateTime time)
        {
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            w.Write((ushort) 640);
            w.Write((ushort) 480);
            w.Write((ushort) time.Year);
            w.Write((byte) time.Month);
            w.Write((byte) time.Day);
            w.Write((byte) time.Hour);
            w.Write((byte) time.Minute);
            w.Write((ushort) (time.Second * 1000 + time.Millisecond));
            w.Write(0.0);
            w.Write(1u);
            w.Write((ushort) 0);
            return Element(ElementID.General, body.ToArray());
        }

        private static byte[] Status()
        {
            return Element(ElementID.Status, new byte[] {1, 0, 0, 0, 1, 0, 1, 0, 0, 0, 0, 0, 0});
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

        /// <summary>
        /// True when the pixel has (nearly) this colour.
        /// </summary>
        public static bool Has(Bitmap bitmap, int x, int y, Color color)
        {
            var pixel = bitmap.GetPixel(x, y);
            return pixel.A > 200 && Math.Abs(pixel.R - color.R) < 16 && Math.Abs(pixel.G - color.G) < 16 && Math.Abs(pixel.B - color.B) < 16;
        }
    }
}
