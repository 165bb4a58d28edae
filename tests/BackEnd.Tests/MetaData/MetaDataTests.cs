/*
 * Builds metadata byte streams by hand and with MetaDataWriter, then reads them with
 * MetaDataReader to check decoding, filtering and error reporting. Element writes one id-size-body
 * block, and Stream wraps blocks in a header and footer and patches the total length. General and
 * Status supply fixed bodies whose values the reading tests assert, and Write produces a whole
 * stream from display elements grouped under function module 7.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GARVAREN.VM.MetaData;
using Xunit;
using MdValueType = GARVAREN.VM.MetaData.ValueType;

namespace BackEnd.Tests.MetaData
{
    public class MetaDataTests
    {
        // One element: 4-byte id, 4-byte size (header included), then the body.
        static byte[] Element(ElementID id, Action<BinaryWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((uint)id);
            // The size is not known until the body is written, so a zero goes here first and is
            // overwritten at offset 4 with the finished length. BinaryWriter writes all values
            // little-endian.
            w.Write(0u);
            body(w);
            w.Seek(4, SeekOrigin.Begin);
            w.Write((uint)ms.Length);
            return ms.ToArray();
        }

        static byte[] General(string cameraName)
        {
            return Element(ElementID.General, w =>
            {
                w.Write((ushort)704); w.Write((ushort)576);
                w.Write((ushort)2024); w.Write((byte)5); w.Write((byte)17); w.Write((byte)13); w.Write((byte)45);
                // The expected date in WrittenStreamReadsBack shows this value read as 42 seconds
                // and 750 milliseconds.
                w.Write((ushort)42750);
                w.Write(1234.5);
                w.Write(12u);
                // The name is length-prefixed ASCII, so its character count equals its byte count.
                w.Write((ushort)cameraName.Length); w.Write(Encoding.ASCII.GetBytes(cameraName));
            });
        }

        static byte[] Status()
        {
            return Element(ElementID.Status, w =>
            {
                w.Write(7u); w.Write((ushort)3);
                w.Write(new byte[] { 1, 0, 0, 1, 0, 0 });
                // The count 2 is followed by the two values that GetStatus returns as Alarms.
                w.Write((byte)2); w.Write(100u); w.Write(200u);
            });
        }

        // A stream as the reader expects it: header (length, ushort version), elements, footer.
        static byte[] Stream(params byte[][] elements)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // The header is 14 bytes: id, its own size, the total stream length (zero for now),
            // and the ushort version 6 that MetaDataVersion reports. The footer is only an id and
            // its size of 8.
            w.Write((uint)ElementID.StreamHeader); w.Write(14u); w.Write(0u); w.Write((ushort)6);
            foreach (byte[] e in elements) w.Write(e);
            w.Write((uint)ElementID.StreamFooter); w.Write(8u);
            // Offset 8 is the header's length field, patched once the footer is written.
            w.Seek(8, SeekOrigin.Begin);
            w.Write((uint)ms.Length);
            return ms.ToArray();
        }

        static DisplayElement Rect(SemanticID semantic, ushort x)
        {
            Rectangle r = new Rectangle { X = x, Y = 20, Width = 30, Height = 40 };
            r.Info.SemanticID = semantic;
            r.Info.ColorR = 255;
            // Function module 7 matches the dictionary key that Write uses.
            return new DisplayElement(7, ElementID.Display_Rectangle, r);
        }

        static byte[] Write(params DisplayElement[] elements)
        {
            Dictionary<uint, List<DisplayElement>> display = new Dictionary<uint, List<DisplayElement>>();
            display.Add(7, new List<DisplayElement>(elements));
            byte[] data;
            Assert.True(new MetaDataWriter().WriteStream(display, General("Gate"), Status(), out data));
            return data;
        }

        [Fact]
        public void WrittenStreamReadsBack()
        {
            Text text = new Text { X1 = 1, X2 = 2, Y1 = 3, Y2 = 4, Alignment = AlignmentType.Center, TextValue = "Zone A" };
            text.Info.SemanticID = SemanticID.Text;
            byte[] data = Write(Rect(SemanticID.AlertObj_Current, 10), new DisplayElement(7, ElementID.Display_Text, text));

            MetaDataReader reader = new MetaDataReader();
            reader.Data = data;
            Assert.Equal(6, reader.MetaDataVersion);
            General g = reader.GetGeneral();
            Assert.Equal("Gate", g.CameraName);
            Assert.Equal(new DateTime(2024, 5, 17, 13, 45, 42, 750), g.Datetime);
            Assert.Equal(new uint[] { 100, 200 }, reader.GetStatus().Alarms);
            List<uint> unknown;
            List<DisplayElement> shapes = reader.GetDisplayElements(out unknown);
            Assert.Equal(2, shapes.Count);
            Rectangle r = (Rectangle)shapes[0].Element;
            Assert.Equal(7u, shapes[0].FunctionModule);
            Assert.Equal(new ushort[] { 10, 20, 30, 40, 255 }, new ushort[] { r.X, r.Y, r.Width, r.Height, r.Info.ColorR });
            Assert.Equal("Zone A", ((Text)shapes[1].Element).TextValue);
            Assert.Equal(AlignmentType.Center, ((Text)shapes[1].Element).Alignment);
        }

        [Fact]
        public void FilteredStreamReadsBack()
        {
            MetaDataReader reader = new MetaDataReader();
            reader.Data = Write(Rect(SemanticID.Hidden, 1), Rect(SemanticID.AlertObj_Current, 2), Rect(SemanticID.Object_Trace, 3));
            // With object traces switched off, only the rectangle at X 2 survives, so the hidden
            // and the trace rectangles are both dropped. The General element is still carried into
            // the filtered stream.
            reader.SetFilterParameter(new FilterParameter { ObjectTraces = false });
            byte[] filtered;
            Assert.True(reader.TryGetFilteredData(out filtered));

            MetaDataReader back = new MetaDataReader();
            back.Data = filtered;
            Assert.Equal("Gate", back.GetGeneral().CameraName);
            List<uint> unknown;
            List<DisplayElement> shapes = back.GetDisplayElements(out unknown);
            Assert.Single(shapes);
            Assert.Equal(2, ((Rectangle)shapes[0].Element).X);
        }

        [Fact]
        public void GlobalEntitiesReadWithArraysAndUnknownIds()
        {
            byte[] global = Element(ElementID.MetaGlobal, w =>
            {
                // Entity count 3. Each entity is id, size, value type and value, with the size
                // covering all four: 14 is 6 header bytes plus two 4-byte floats, and 8 is 6 plus
                // one ushort.
                w.Write(3u);
                w.Write((ushort)1); w.Write((ushort)14); w.Write((ushort)MdValueType.FloatArray); w.Write(1.5f); w.Write(2.5f);
                // The assertions show entity 42 listed in unknown and skipped by its size, so
                // entity 2 still reads as entities[1].
                w.Write((ushort)42); w.Write((ushort)8); w.Write((ushort)0x7777); w.Write((ushort)9);
                w.Write((ushort)2); w.Write((ushort)8); w.Write((ushort)MdValueType.UnsignedShort); w.Write((ushort)5);
            });
            MetaDataReader reader = new MetaDataReader();
            reader.Data = Stream(General("Gate"), global);
            List<uint> unknown;
            List<MetaEntity> entities = reader.GetGlobalMetaEntities(out unknown);
            Assert.Equal((ushort)0x8002, (ushort)entities[0].ValueType);
            Assert.Equal(new float[] { 1.5f, 2.5f }, (float[])entities[0].Value);
            Assert.Equal((ushort)5, entities[1].Value);
            Assert.Equal(new uint[] { 42 }, unknown);
        }

        [Fact]
        public void DamagedStreamsAreRejected()
        {
            byte[] good = Stream(General("Gate"));
            MetaDataReader reader = new MetaDataReader();

            // One trailing byte makes the array longer than the length the header records.
            byte[] padded = new byte[good.Length + 1];
            good.CopyTo(padded, 0);
            Assert.Equal(MetaDataReaderError.DataLengthNotEqual, Assert.Throws<MetaDataReaderException>(() => reader.Data = padded).Error);
            Assert.Equal(MetaDataReaderError.DataLengthNotEqual, Assert.Throws<MetaDataReaderException>(() => reader.Data = new byte[21]).Error);

            byte[] overlong = (byte[])good.Clone();
            // The General element starts right after the 14-byte header, with its size field 4
            // bytes in. Raising that field's low byte makes the element reach past the end of the
            // stream.
            overlong[14 + 4] = 0xFF; // General's size now runs past the end
            Assert.Equal(MetaDataReaderError.StreamBroken, Assert.Throws<MetaDataReaderException>(() => reader.Data = overlong).Error);

            byte[] general = General("Gate");
            // The General body is copied and two extra bytes are appended. The stream's sizes all
            // agree, so setting Data succeeds, but GetGeneral is given an element longer than its
            // fields.
            byte[] extra = Element(ElementID.General, w => { w.Write(general, 8, general.Length - 8); w.Write((ushort)0); });
            reader.Data = Stream(extra);
            Assert.Equal(MetaDataReaderError.CheckFailed, Assert.Throws<MetaDataReaderException>(() => reader.GetGeneral()).Error);
            // The stream holds no Status element: TryGetStatus answers null, while GetStatus
            // throws.
            Assert.Null(reader.TryGetStatus());
            Assert.Equal(MetaDataReaderError.TopElementNotFound, Assert.Throws<MetaDataReaderException>(() => reader.GetStatus()).Error);
        }
    }
}
