/*
 * Builds one metadata byte stream from caller-supplied general and status blocks and a map of
 * display elements. Every element is an 8-byte header (4-byte id, 4-byte size that includes the
 * header) followed by its payload, with numbers written by BitConverter in the machine's byte
 * order. The order is fixed: stream header with a placeholder length and the version, the general
 * and status bytes verbatim, one Display element per map entry wrapping its key and its shapes,
 * and finally a footer. Only after the footer is written is the real total length patched in at
 * offset 8. A running tally of written bytes is compared with the final buffer length to produce
 * the return value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace GARVAREN.VM.MetaData
{
    public class MetaDataWriter
    {
        /// <summary>
        /// Size of every element header; it is also the offset of the stream length field, because
        /// that field is the first payload byte after the stream header.
        /// </summary>
        private const int headerSize = 8;
        private const ushort metaDataVersion = 6;

        public int MetaDataVersion => metaDataVersion;

        /// <summary>
        /// general and status must not be null, since their Length is read; they are copied without
        /// inspection. Each dictionary key becomes a 4-byte uint in front of its display's shapes.
        /// Returns true when the produced array length equals the tallied size; filteredData starts
        /// as an empty array so the out value is set even before the stream is built.
        /// </summary>
        public bool WriteStream(Dictionary<uint, List<DisplayElement>> displayElements, byte[] general, byte[] status, out byte[] filteredData)
        {
            // Tracks bytes written, separately from the stream, so the length patch and the final
            // check do not depend on the stream's position.
            uint size = 0;
            filteredData = new byte[0];

            using (var ms = new MemoryStream())
            {
                // Placeholder of four zero bytes; it reserves the slot that is overwritten once
                // the total size is known.
                var streamLength = BitConverter.GetBytes(0);
                var version = BitConverter.GetBytes(metaDataVersion);
                // Payload is a 4-byte length plus a 2-byte version, so this header's size field
                // reads 14.
                var streamHeader = SetHeader(ElementID.StreamHeader, streamLength.Length + version.Length);

                size += (uint)streamHeader.Length;
                size += (uint)streamLength.Length;
                size += (uint)version.Length;
                ms.Write(streamHeader, 0, streamHeader.Length);
                ms.Write(streamLength, 0, streamLength.Length);
                ms.Write(version, 0, version.Length);

                size += (uint)general.Length;
                size += (uint)status.Length;
                ms.Write(general, 0, general.Length);
                ms.Write(status, 0, status.Length);

                // With no displays the stream goes straight from the status bytes to the footer.
                if (displayElements.Count > 0)
                {
                    foreach (var displayElement in displayElements)
                    {
                        // A fresh buffer per display, so the Display header's size covers only
                        // this entry's shapes.
                        var bc = new ByteAppend<byte>();
                        foreach (var element in displayElement.Value)
                        {
                            // Element must hold the shape type matching its ID, or the cast throws
                            // InvalidCastException; an ID with no case here adds nothing and is
                            // dropped without error.
                            switch (element.ID)
                            {
                                case ElementID.Display_Rectangle:
                                    {
                                        var rectangle = (Rectangle)element.Element;
                                        var setRect = SetRectangle(rectangle);
                                        var rectangleHeader = SetHeader(ElementID.Display_Rectangle, setRect.Length);
                                        bc.Add(rectangleHeader);
                                        bc.Add(setRect);
                                    }
                                    break;

                                case ElementID.Display_Circle:
                                    {
                                        var circle = (Circle)element.Element;
                                        var setCircle = SetCircle(circle);
                                        var circleHeader = SetHeader(ElementID.Display_Circle, setCircle.Length);
                                        bc.Add(circleHeader);
                                        bc.Add(setCircle);
                                    }
                                    break;

                                case ElementID.Display_Ellipse:
                                    {
                                        var ellipse = (Ellipse)element.Element;
                                        var setEllipse = SetEllipse(ellipse);
                                        var ellipseHeader = SetHeader(ElementID.Display_Ellipse, setEllipse.Length);
                                        bc.Add(ellipseHeader);
                                        bc.Add(setEllipse);
                                    }
                                    break;

                                case ElementID.Display_Line:
                                    {
                                        var line = (Line)element.Element;
                                        var setLine = SetLine(line);
                                        var lineHeader = SetHeader(ElementID.Display_Line, setLine.Length);
                                        bc.Add(lineHeader);
                                        bc.Add(setLine);
                                    }
                                    break;

                                case ElementID.Display_Polyline:
                                    {
                                        var polyline = (Polyline)element.Element;
                                        var setPolyline = SetPolyline(polyline);
                                        var polylineHeader = SetHeader(ElementID.Display_Polyline, setPolyline.Length);
                                        bc.Add(polylineHeader);
                                        bc.Add(setPolyline);
                                    }
                                    break;

                                case ElementID.Display_Polygon:
                                    {
                                        var polygon = (Polygon)element.Element;
                                        var setPolygon = SetPolygon(polygon);
                                        var polygonHeader = SetHeader(ElementID.Display_Polygon, setPolygon.Length);
                                        bc.Add(polygonHeader);
                                        bc.Add(setPolygon);
                                    }
                                    break;

                                case ElementID.Display_Bitmap:
                                    {
                                        var bitmap = (Bitmap)element.Element;
                                        var setBitmap = SetBitmap(bitmap);
                                        var bitmapHeader = SetHeader(ElementID.Display_Bitmap, setBitmap.Length);
                                        bc.Add(bitmapHeader);
                                        bc.Add(setBitmap);
                                    }
                                    break;

                                case ElementID.Display_Text:
                                    {
                                        var text = (Text)element.Element;
                                        var setText = SetText(text);
                                        var textHeader = SetHeader(ElementID.Display_Text, setText.Length);
                                        bc.Add(textHeader);
                                        bc.Add(setText);
                                    }
                                    break;

                                case ElementID.Display_TextID:
                                    {
                                        var textID = (TextID)element.Element;
                                        var setTextID = SetTextID(textID);
                                        var textIDHeader = SetHeader(ElementID.Display_TextID, setTextID.Length);
                                        bc.Add(textIDHeader);
                                        bc.Add(setTextID);
                                    }
                                    break;
                            }
                        }
                        // The Display payload is the 4-byte key plus every child header and body,
                        // so its size field is 12 plus the children's total; for example, 40 bytes
                        // of shapes gives 52.
                        var id = BitConverter.GetBytes(displayElement.Key);
                        var bcArray = bc.ToArray();
                        var displayHeader = SetHeader(ElementID.Display, id.Length + bcArray.Length);

                        size += (uint)displayHeader.Length;
                        size += (uint)id.Length;
                        size += (uint)bcArray.Length;
                        ms.Write(displayHeader, 0, displayHeader.Length);
                        ms.Write(id, 0, id.Length);
                        ms.Write(bcArray, 0, bcArray.Length);
                    }
                }

                {
                    // The footer has no payload, so its size field holds 8.
                    var streamFooter = SetHeader(ElementID.StreamFooter, 0);
                    size += (uint)streamFooter.Length;
                    ms.Write(streamFooter, 0, streamFooter.Length);

                    // Example: no displays, 20-byte general, 12-byte status gives 8+4+2+20+12+8 =
                    // 54, written at offset 8.
                    streamLength = BitConverter.GetBytes(size);
                    // Overwrites the placeholder in place; the stream's length is unchanged
                    // because exactly four bytes are replaced.
                    ms.Seek(headerSize, SeekOrigin.Begin);
                    ms.Write(streamLength, 0, streamLength.Length);
                    // MemoryStream.ToArray copies the whole buffer whatever the current position,
                    // so the seek does not truncate the result.
                    filteredData = ms.ToArray();
                }
            }

            return filteredData.LongLength == size;
        }

        /// <summary>
        /// The size argument is the payload length only; the header's own 8 bytes are added here.
        /// For example, SetHeader(StreamFooter, 0) yields a size field of 8.
        /// </summary>
        private byte[] SetHeader(ElementID id, int size)
        {
            var bc = new ByteAppend<byte>();

            bc.Add(BitConverter.GetBytes((uint)id));
            bc.Add(BitConverter.GetBytes(size + headerSize));

            return bc.ToArray();
        }

        /// <summary>
        /// Fixed 10-byte prefix shared by every shape payload; the fields are written in this exact
        /// order.
        /// </summary>
        private byte[] SetDisplayHeader(DisplayHeader header)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(BitConverter.GetBytes((ushort)header.SemanticID));
            bc.Add(BitConverter.GetBytes(header.DisplayID));
            bc.Add(new byte[] {header.ColorA, header.ColorR, header.ColorG, header.ColorB });
            bc.Add(BitConverter.GetBytes((ushort)header.Style));

            return bc.ToArray();
        }

        /// <summary>
        /// Each shape writes its display header first, then its own fields in declaration order;
        /// the width of each field follows its C# type through BitConverter.
        /// </summary>
        private byte[] SetRectangle(Rectangle rect)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(rect.Info));
            bc.Add(BitConverter.GetBytes(rect.X));
            bc.Add(BitConverter.GetBytes(rect.Y));
            bc.Add(BitConverter.GetBytes(rect.Width));
            bc.Add(BitConverter.GetBytes(rect.Height));

            return bc.ToArray();
        }

        private byte[] SetCircle(Circle circle)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(circle.Info));
            bc.Add(BitConverter.GetBytes(circle.Cx));
            bc.Add(BitConverter.GetBytes(circle.Cy));
            bc.Add(BitConverter.GetBytes(circle.R));

            return bc.ToArray();
        }

        private byte[] SetEllipse(Ellipse ellipse)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(ellipse.Info));
            bc.Add(BitConverter.GetBytes(ellipse.Cx));
            bc.Add(BitConverter.GetBytes(ellipse.Cy));
            bc.Add(BitConverter.GetBytes(ellipse.Rx));
            bc.Add(BitConverter.GetBytes(ellipse.Ry));

            return bc.ToArray();
        }

        private byte[] SetLine(Line line)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(line.Info));
            bc.Add(BitConverter.GetBytes(line.X1));
            bc.Add(BitConverter.GetBytes(line.Y1));
            bc.Add(BitConverter.GetBytes(line.X2));
            bc.Add(BitConverter.GetBytes(line.Y2));

            return bc.ToArray();
        }

        /// <summary>
        /// The point count is cast to ushort, so the field holds the length modulo 65536 while
        /// every point is still appended. Points must not be null. Each point's bytes come from
        /// ToByteArray, so their width is whatever Marshal.SizeOf reports for the point type.
        /// </summary>
        private byte[] SetPolyline(Polyline polyline)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(polyline.Info));
            bc.Add(BitConverter.GetBytes((ushort)polyline.Points.Length));
            for (int i = 0; i < polyline.Points.Length; i++)
            {
                bc.Add(ToByteArray(polyline.Points[i]));
            }

            return bc.ToArray();
        }

        /// <summary>
        /// Same layout as a polyline; only the element ID written by the caller differs.
        /// </summary>
        private byte[] SetPolygon(Polygon polygon)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(polygon.Info));
            bc.Add(BitConverter.GetBytes((ushort)polygon.Points.Length));
            for (int i = 0; i < polygon.Points.Length; i++)
            {
                bc.Add(ToByteArray(polygon.Points[i]));
            }

            return bc.ToArray();
        }
       
        /// <summary>
        /// Data is written unchanged after a 4-byte int length; the Compression value only labels
        /// it. Empty data adds just the length field, because ByteAppend.Add ignores zero-length
        /// arrays.
        /// </summary>
        private byte[] SetBitmap(Bitmap bitmap)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(bitmap.Info));
            bc.Add(BitConverter.GetBytes(bitmap.Width));
            bc.Add(BitConverter.GetBytes(bitmap.Height));
            bc.Add(BitConverter.GetBytes((ushort)bitmap.Compression));
            bc.Add(BitConverter.GetBytes(bitmap.Data.Length));
            bc.Add(bitmap.Data);

            return bc.ToArray();
        }

        /// <summary>
        /// Coordinates go out as X1, X2, Y1, Y2, unlike Line's X1, Y1, X2, Y2; a reader has to
        /// follow this order.
        /// </summary>
        private byte[] SetText(Text text)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(text.Info));
            bc.Add(BitConverter.GetBytes(text.X1));
            bc.Add(BitConverter.GetBytes(text.X2));
            bc.Add(BitConverter.GetBytes(text.Y1));
            bc.Add(BitConverter.GetBytes(text.Y2));
            bc.Add(BitConverter.GetBytes((ushort)text.Alignment));
            bc.Add(BitConverter.GetBytes((ushort)text.Font));
            // The count is the number of ASCII bytes written. Non-ASCII characters become '?'.
            // The count field is 16 bits.
            var textBytes = Encoding.ASCII.GetBytes(text.TextValue);
            bc.Add(BitConverter.GetBytes((ushort)textBytes.Length));
            bc.Add(textBytes);

            return bc.ToArray();
        }

        /// <summary>
        /// Same prefix as Text, but a numeric Id takes the place of the length and character bytes.
        /// </summary>
        private byte[] SetTextID(TextID textId)
        {
            var bc = new ByteAppend<byte>();
            bc.Add(SetDisplayHeader(textId.Info));
            bc.Add(BitConverter.GetBytes(textId.X1));
            bc.Add(BitConverter.GetBytes(textId.X2));
            bc.Add(BitConverter.GetBytes(textId.Y1));
            bc.Add(BitConverter.GetBytes(textId.Y2));
            bc.Add(BitConverter.GetBytes((ushort)textId.Alignment));
            bc.Add(BitConverter.GetBytes((ushort)textId.Font));
            bc.Add(BitConverter.GetBytes(textId.Id));

            return bc.ToArray();
        }

        /// <summary>
        /// Copies a struct's marshalled layout into a byte array through a temporary unmanaged
        /// buffer of Marshal.SizeOf bytes, which is freed after the copy.
        /// </summary>
        private static byte[] ToByteArray<T>(T msg) where T : struct
        {
            int objsize = Marshal.SizeOf(typeof(T));
            byte[] ret = new byte[objsize];
            IntPtr buff = Marshal.AllocHGlobal(objsize);
            Marshal.StructureToPtr(msg, buff, true);
            Marshal.Copy(buff, ret, 0, objsize);
            Marshal.FreeHGlobal(buff);
            return ret;
        }
    }
}
