/*
 * Rebuilds whole frames from bytes that arrive in chunks of any size. Each frame has an 8-byte
 * marker, then a 4-byte total length, then a body, and must end with two fixed 32-bit values.
 * Parsing state lives in fields and carries over between WriteBuffer calls, so a header or body
 * can be split across chunks. Each accepted frame is copied into a second buffer, and
 * ReadCurrentFrame hands that buffer out once. A frame completed later overwrites an earlier one
 * that was never read.
 */
using System;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    class IpsstreamFrame
    {
        /// <summary>
        /// Bytes 0–7 of current hold the expected marker, and incoming bytes are compared against
        /// them. They stay intact because header and body bytes are only written from index 8
        /// onward.
        /// </summary>
        public IpsstreamFrame(int maximumFrameSize = MaximumFrameSize)
        {            
            current = new Byte[maximumFrameSize];
            current[0] = (byte)'V';
            current[1] = (byte)'M';
            current[2] = (byte)'S';
            current[3] = (byte)'H';
            current[4] = (byte)0x0E;
            current[5] = (byte)0x00;
            current[6] = (byte)0x00;
            current[7] = (byte)0x00;
            sizeCurrent = 0;
            posCurrent = 0;
            complete = new Byte[maximumFrameSize];
            sizeComplete = 0;
            readComplete = false;
        }

        /// <summary>
        /// Writes the buffer containing IPSSTREAM frames. This function can hold partial headers, and frames completed by a previous call
        /// </summary>
        /// <param name="buffer">buffer containing 0 ore more IPSSTREAM frames</param>
        /// <param name="offset">number of bytes in buffer to skip before reading bytes</param>
        /// <param name="count">how many bytes in buffer are available for processing</param>
        public void WriteBuffer(
            byte[] buffer,
            int offset,
            int count,
            DateTime dateTimeReceived,
            out int numberOfCompletedFrames,
            out int delayOfCompletedFrameInMs,
            out Exception error)
        {
            error = null;
            numberOfCompletedFrames = 0;
            delayOfCompletedFrameInMs = 0;
            if (buffer == null)
                return;
            if (buffer.Length < offset + count)
            {
                error = new Exception($"buffer {buffer.Length} does not contain count {count} bytes starting at offset {offset}");
                return;
            }
            if (offset < 0 || count < 0)
            {
                error = new Exception($"offset {offset} or count {count} cannot be less than 0");
                return;
            }

            int used = 0;
            for (int i = offset; i < offset + count; i = i + used)
            {
                // The marker is matched one byte at a time, and a mismatching byte sends the match
                // back to the start.
                if (posCurrent < 8) // VMSH marker
                {
                    if (buffer[i] == current[posCurrent])
                        posCurrent++;
                    else
                        posCurrent = 0;
                    // Records when the first four marker bytes were seen; the completion delay is
                    // measured from this time.
                    if (posCurrent == 4)
                        dateTimeVMSH = dateTimeReceived;
                    used = 1;
                    continue;
                }
                if (posCurrent < 12)
                {
                    current[posCurrent] = buffer[i];
                    posCurrent++;
                    if (posCurrent == 12)
                    {
                        // The length counts the whole frame, including the 12 header bytes. A
                        // length under 12 or above the buffer capacity drops the parser back to
                        // marker search.
                        sizeCurrent = BitConverter.ToInt32(current, 8);
                        if (sizeCurrent < 12 || sizeCurrent > current.Length)
                        {
                            posCurrent = 0;
                        }
                    }
                    used = 1;
                    continue;
                }
                if (posCurrent >= 12)
                {
                    // copy as much as possible
                    int sizeLeft = sizeCurrent - posCurrent;
                    // Copies only what this chunk still holds. For example, with sizeCurrent 100,
                    // posCurrent 12 and 50 bytes left, it copies 50, and posCurrent becomes 62 for
                    // the next call.
                    int bufferLeft = count - (i - offset);
                    int sizeToCopy = Math.Min(sizeLeft, bufferLeft);
                    Buffer.BlockCopy(buffer, i, current, posCurrent, sizeToCopy);
                    posCurrent += sizeToCopy;
                    used = sizeToCopy;
                    if (posCurrent == sizeCurrent)
                    {
                        // If the last 8 bytes do not match the expected trailer, the frame is
                        // dropped and marker search restarts.
                        if (BitConverter.ToInt32(current, sizeCurrent - 8) == 0x46534D56 && BitConverter.ToInt32(current, sizeCurrent - 4) == 0x00000008)
                        {
                            // current was completed => swap buffer to complete
                            delayOfCompletedFrameInMs = (int)((dateTimeReceived - dateTimeVMSH).TotalMilliseconds + 0.5);
                            // Clearing readComplete makes the new frame readable. If several
                            // frames finish in one call, the counter counts them all, but only the
                            // last one remains.
                            Buffer.BlockCopy(current, 0, complete, 0, sizeCurrent);
                            sizeComplete = sizeCurrent;
                            readComplete = false;
                            numberOfCompletedFrames++;
                        }
                        posCurrent = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a copy of the last completed frame, and only once. It returns null if no frame
        /// has completed yet or the frame was already read.
        /// </summary>
        public byte[] ReadCurrentFrame()
        {
            if (sizeComplete == 0)
                return null;
            if (readComplete)
                return null;

            Byte[] frame = new Byte[sizeComplete];
            Array.Copy(complete, 0, frame, 0, sizeComplete);
            readComplete = true;
            return frame;
        }

        /// <summary>
        /// 640 × 1024 = 655,360 bytes, which is the largest frame length accepted by default.
        /// </summary>
        private const int MaximumFrameSize = 640 * 1024;

        private Byte[] current;
        private int sizeCurrent;
        /// <summary>
        /// Bytes of the current frame seen so far: 0–7 while matching the marker, 8–11 while
        /// reading the length, 12 or more while filling the body.
        /// </summary>
        private int posCurrent;
        private Byte[] complete;
        private int sizeComplete;
        private Boolean readComplete;
        private DateTime dateTimeVMSH;
    }
}
