using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LorviNex
{
    /// <summary>
    /// Checks a metadata packet before it is drawn. The packet is a chain of elements, each an
    /// 8-byte header (4-character id, then a size that includes the header) and its payload: it
    /// opens with the stream header (VMSH, whose first payload field is the whole length) and
    /// closes with the stream footer (VMSF).
    /// </summary>
    public static class OverlayParser
    {
        internal const int HeaderSize = 8;

        /// <summary>
        /// Returns the packet as a stream for the renderer, or null (clear the overlay) when the
        /// packet is empty or damaged.
        /// </summary>
        public static Stream Parse(byte[] data)
        {
            if (data == null || data.Length < HeaderSize + 4)
                return null;

            var elements = Elements(data, 0, data.Length);
            if (elements.Count == 0 || elements[0].Id != "VMSH" || elements[0].Length < 4)
                return null;
            if (BitConverter.ToUInt32(data, elements[0].Offset) != data.Length)
                return null;

            var last = elements[elements.Count - 1];
            if (last.Id != "VMSF" || last.Offset + last.Length != data.Length)
                return null;

            return new MemoryStream(data, false);
        }

        internal struct Element
        {
            public string Id;
            /// <summary>Where the payload starts.</summary>
            public int Offset;
            /// <summary>Payload length (the size field less the header).</summary>
            public int Length;
        }

        /// <summary>
        /// The elements between start and end, each stepped over by its own size field. Stops at
        /// the first element whose size is below the header's or runs past end.
        /// </summary>
        internal static List<Element> Elements(byte[] data, int start, int end)
        {
            var elements = new List<Element>();
            var position = start;
            while (position + HeaderSize <= end)
            {
                var header = ReadStruct<VMHeader>(data, position);
                if (header.size < HeaderSize || header.size > end - position)
                    break;
                elements.Add(new Element
                {
                    Id = Encoding.ASCII.GetString(header.id),
                    Offset = position + HeaderSize,
                    Length = (int) header.size - HeaderSize
                });
                position += (int) header.size;
            }
            return elements;
        }

        /// <summary>
        /// The frame's general element (GNRL), or null when it has none.
        /// </summary>
        internal static VMGeneral? ReadGeneral(byte[] data)
        {
            foreach (var element in Elements(data, 0, data.Length))
                if (element.Id == "GNRL" && element.Length >= Marshal.SizeOf(typeof(VMGeneral)))
                    return ReadStruct<VMGeneral>(data, element.Offset);
            return null;
        }

        internal static T ReadStruct<T>(byte[] data, int offset) where T : struct
        {
            var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return (T) Marshal.PtrToStructure(handle.AddrOfPinnedObject() + offset, typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
