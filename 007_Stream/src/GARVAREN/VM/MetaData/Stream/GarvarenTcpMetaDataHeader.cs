/*
 * Locates a framing header in a received byte buffer and parses it. The header is a fixed ASCII
 * boundary marker, followed by one payload-type byte and a three-byte little-endian metadata
 * length. SearchHeader scans forward from the caller's offset and moves that offset past the
 * header it finds. The returned object exposes the length through FrameLength, for reading the
 * metadata that follows.
 */
using System.Text;

namespace GARVAREN.VM.MetaData.Stream
{
    internal class GarvarenTcpMetaDataHeader /* GARVAREN TCP Streaming Stream Header */
    {
        public byte PayloadType; /* Payload Type */
        public uint MetaDataLength; /* Meta data messages length */

        private static readonly byte[] StreamBoundaryBytes = Encoding.ASCII.GetBytes("--GARVAREN.TCP.FrameBoundary--");
        /// <summary>
        /// The first, second and last marker bytes are cached, so most positions are rejected by
        /// three comparisons before the full compare.
        /// </summary>
        private static readonly byte StreamBoundaryFirstByte = StreamBoundaryBytes[0];
        private static readonly byte StreamBoundarySecondByte = StreamBoundaryBytes[1];
        private static readonly byte StreamBoundaryLastByte = StreamBoundaryBytes[StreamBoundaryBytes.Length - 1];
        private static readonly int StreamBoundaryLength = StreamBoundaryBytes.Length;
        /// <summary>
        /// The header is the marker plus four bytes: the payload type and a 24-bit length.
        /// </summary>
        internal static readonly int StreamHeaderLength = StreamBoundaryLength + 4;
        public static GarvarenTcpMetaDataHeader SearchHeader(byte[] data, int dataLength, ref int offset, out bool invalidPayload)
        {
            int metaDataOffset = -1;
            invalidPayload = false;
            // Returns null and leaves offset unchanged when the buffer is null, when fewer than
            // StreamHeaderLength bytes remain after offset, or when dataLength exceeds the array.
            if (data == null || StreamHeaderLength > dataLength - offset || dataLength > data.Length)
                return null;

            // The upper bound keeps the whole header, including the four bytes after the marker,
            // inside dataLength.
            for (int i = offset; i <= dataLength - StreamHeaderLength; i++)
            {
                if (data[i] == StreamBoundaryFirstByte &&
                    data[i + 1] == StreamBoundarySecondByte &&
                    data[i + StreamBoundaryLength - 1] == StreamBoundaryLastByte)
                {
                    bool found = false;
                    // found is set on the first mismatching middle byte, so !found means the full
                    // marker matched.
                    for (int j = 2; j < StreamBoundaryLength - 1; j++)
                    {
                        if (StreamBoundaryBytes[j] != data[i + j])
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        metaDataOffset = i + StreamBoundaryLength;
                        // offset moves past the header here, before the payload-type check, so it
                        // stays advanced even when invalidPayload is reported.
                        offset = i + StreamHeaderLength;
                        break;
                    }
                }
            }

            if (metaDataOffset < 0)
                return null;

            byte payloadType = data[metaDataOffset];
            if (payloadType != 30 && payloadType != 31)
            {
                invalidPayload = true;
                return null;
            }

            // The length bytes are little-endian: 0x10, 0x02, 0x00 gives 0x000210, which is 528.
            return new GarvarenTcpMetaDataHeader
            {
                PayloadType = data[metaDataOffset],
                MetaDataLength = (uint)((data[metaDataOffset + 1] | (data[metaDataOffset + 2] << 8) | (data[metaDataOffset + 3] << 16)))
            };
        }

        public int FrameLength
        {
            get
            {
                // MetaDataLength holds at most 24 bits, so the cast to int never goes negative.
                return ((int)(MetaDataLength));
            }
        }
    }
}
