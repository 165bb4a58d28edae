/*
 * Turns a metadata packet into a transparent overlay bitmap. Render copies the stream into an
 * array and walks its top-level elements with OverlayParser.Elements. It takes the frame size from
 * GNRL and, through CreateNode, builds a node from each shape nested in every DISP element. It
 * then paints the nodes in packet order, so a later shape covers an earlier one, and asks the
 * isVisible callback for each node whether to skip it, veil it or draw it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LorviNex
{
    /// <summary>
    /// Draws a metadata packet onto a transparent bitmap of the frame's size (from GNRL). Each
    /// display element (DISP: a 4-byte function module, then its shapes) becomes an IDisplayNode;
    /// isVisible says per node whether it is drawn and whether it is veiled (filled solid).
    /// </summary>
    public static class Renderer
    {
        /// <summary>
        /// A node that is not veiled and has a display header style of this value is painted solid
        /// through fill; any other style gets an outline through draw.
        /// </summary>
        private const ushort StyleFilled = 1;

        public static Bitmap Render(Stream overlay, Func<IDisplayNode, Tuple<bool, bool>> isVisible, int fontSize)
        {
            // The stream is copied from its current position to its end, so every element offset
            // below counts from that point.
            byte[] data;
            using (var copy = new MemoryStream())
            {
                overlay.CopyTo(copy);
                data = copy.ToArray();
            }

            // When several GNRL elements qualify, the last one wins, since each overwrites
            // general.
            VMGeneral? general = null;
            var nodes = new List<IDisplayNode>();
            foreach (var element in OverlayParser.Elements(data, 0, data.Length))
            {
                // A GNRL payload shorter than VMGeneral is ignored. The first 4 bytes of a DISP
                // payload are its function module and are skipped. Its shapes are elements nested
                // between offset+4 and the payload end, so no shape can reach outside its DISP.
                if (element.Id == "GNRL" && element.Length >= Marshal.SizeOf(typeof(VMGeneral)))
                    general = OverlayParser.ReadStruct<VMGeneral>(data, element.Offset);
                else if (element.Id == "DISP" && element.Length >= 4)
                    foreach (var shape in OverlayParser.Elements(data, element.Offset + 4, element.Offset + element.Length))
                    {
                        // Shapes of an unknown kind, or too short for their layout, come back null
                        // and are dropped.
                        var node = CreateNode(data, shape, fontSize);
                        if (node != null)
                            nodes.Add(node);
                    }
            }

            // Without a usable frame size no bitmap is made and null is returned, even when shapes
            // were found.
            if (general == null || general.Value.width == 0 || general.Value.height == 0)
                return null;

            var bitmap = new Bitmap(general.Value.width, general.Value.height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bitmap))
            {
                // With a 32bpp ARGB bitmap cleared to transparent, every pixel that no node paints
                // stays see-through.
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (var node in nodes)
                {
                    var visible = isVisible(node);
                    if (!visible.Item1)
                        continue;

                    // The veil flag is checked before the style, so a veiled node is always
                    // filled, whatever its style.
                    if (visible.Item2)
                    {
                        // A veil hides what is behind it, so it is filled without transparency.
                        var header = node.DisplayHeader;
                        // Only the alpha byte becomes 255; red, green and blue keep their values,
                        // and a new array is set instead of writing into the old one.
                        header.argb = new byte[] {255, header.argb[1], header.argb[2], header.argb[3]};
                        node.DisplayHeader = header;
                        node.fill(g);
                    }
                    else if (node.DisplayHeader.style == StyleFilled)
                        node.fill(g);
                    else
                        node.draw(g, bitmap.Width);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The node for one shape, or null for a shape of another kind or one too short for its
        /// layout.
        /// </summary>
        private static IDisplayNode CreateNode(byte[] data, OverlayParser.Element shape, int fontSize)
        {
            // Each kind reads its fixed layout at the payload start only after Fits confirms the
            // payload holds it; DELL and DCIR both yield an EllipseNode.
            switch (shape.Id)
            {
                case "DELL":
                    return Fits<VMEllipse>(shape) ? new EllipseNode(OverlayParser.ReadStruct<VMEllipse>(data, shape.Offset)) : null;
                case "DCIR":
                    return Fits<VMCircle>(shape) ? new EllipseNode(OverlayParser.ReadStruct<VMCircle>(data, shape.Offset)) : null;
                case "DLIN":
                    return Fits<VMLine>(shape) ? new LineNode(OverlayParser.ReadStruct<VMLine>(data, shape.Offset)) : null;
                case "DREC":
                    return Fits<VMRectangle>(shape) ? new RectangleNode(OverlayParser.ReadStruct<VMRectangle>(data, shape.Offset)) : null;
                case "DPGN":
                case "DPLN":
                {
                    if (!Fits<VMPolygon>(shape))
                        return null;
                    var polygon = OverlayParser.ReadStruct<VMPolygon>(data, shape.Offset);
                    // The points follow right after the fixed VMPolygon layout, 4 bytes each: x,
                    // then y, as unsigned 16-bit values.
                    var first = shape.Offset + Marshal.SizeOf(typeof(VMPolygon));
                    // The declared length is capped by the number of whole points that fit. With
                    // 10 bytes after the layout and a declared length of 5, 10/4 gives 2 points,
                    // and the 2 leftover bytes are ignored.
                    var count = Math.Min(polygon.length, (shape.Offset + shape.Length - first) / 4);
                    var points = new Point[count];
                    for (var i = 0; i < count; i++)
                        points[i] = new Point(BitConverter.ToUInt16(data, first + 4 * i), BitConverter.ToUInt16(data, first + 4 * i + 2));
                    // DPGN gives a closed polygon, DPLN an open polyline.
                    return new PolygonNode(polygon, points, shape.Id == "DPGN");
                }
                case "DTXT":
                {
                    if (!Fits<VMTextArea>(shape))
                        return null;
                    var text = OverlayParser.ReadStruct<VMTextArea>(data, shape.Offset);
                    var first = shape.Offset + Marshal.SizeOf(typeof(VMTextArea));
                    // The text is cut to the bytes actually present: a declared length of 40 with
                    // 12 bytes left yields 12 characters, decoded as ASCII.
                    var length = Math.Min(text.length, shape.Offset + shape.Length - first);
                    return new TextAreaNode(text, Encoding.ASCII.GetString(data, first, length), fontSize);
                }
                default:
                    return null;
            }
        }

        private static bool Fits<T>(OverlayParser.Element shape) where T : struct
        {
            // Only the payload length is compared, the 8-byte header being already excluded from
            // it.
            return shape.Length >= Marshal.SizeOf(typeof(T));
        }
    }
}
