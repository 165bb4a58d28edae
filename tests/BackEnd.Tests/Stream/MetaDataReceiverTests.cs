/*
 * Feeds a MetaDataReceiver hand-built frames over a loopback TCP connection and checks what its
 * DataReceived event reports and what its Statistics count. Send starts the receiver on a free
 * port, hooks a handler that turns each event into a "type:payload" string in a
 * BlockingCollection, then writes each byte array as a separate write. Next takes those strings
 * one at a time in arrival order. The counters are read while the receiver returned by Send is
 * still undisposed.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GARVAREN.VM.MetaData.Stream;
using Xunit;

namespace BackEnd.Tests.Stream
{
    public class MetaDataReceiverTests
    {
        /// <summary>
        /// Binding to port 0 makes the OS pick an unused port; the listener is stopped again so the
        /// receiver can bind that same number.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // Boundary marker, payload type, 3-byte little-endian length, payload.
        static byte[] Frame(byte type, string payload)
        {
            byte[] marker = Encoding.ASCII.GetBytes("--GARVAREN.TCP.FrameBoundary--");
            byte[] body = Encoding.ASCII.GetBytes(payload);
            // Four extra bytes: one type byte and three length bytes, low byte first. Example: the
            // 12-byte payload "second frame" gives 0x0C, 0x00, 0x00, and only lengths up to
            // 16,777,215 fit.
            byte[] frame = new byte[marker.Length + 4 + body.Length];
            marker.CopyTo(frame, 0);
            frame[marker.Length] = type;
            frame[marker.Length + 1] = (byte)body.Length;
            frame[marker.Length + 2] = (byte)(body.Length >> 8);
            frame[marker.Length + 3] = (byte)(body.Length >> 16);
            body.CopyTo(frame, marker.Length + 4);
            return frame;
        }

        // Starts a receiver, connects, sends each part as its own write with a pause between.
        static MetaDataReceiver Send(BlockingCollection<string> frames, params byte[][] parts)
        {
            MetaDataReceiver receiver = new MetaDataReceiver();
            // BlockingCollection is thread-safe, so the handler can add from whichever thread
            // raises the event while the test waits in Next.
            receiver.DataReceived += (s, type, data) => frames.Add(type + ":" + Encoding.ASCII.GetString(data));
            int port = FreePort();
            receiver.Start("127.0.0.1", port);
            // Disposing the client closes the connection after the last part; the receiver keeps
            // running and is handed to the caller to dispose.
            using (TcpClient client = new TcpClient())
            {
                // Turning off Nagle's algorithm sends each small write at once instead of merging
                // it with the next.
                client.NoDelay = true;
                client.Connect(IPAddress.Loopback, port);
                NetworkStream ns = client.GetStream();
                foreach (byte[] part in parts)
                {
                    ns.Write(part, 0, part.Length);
                    // The pause lets each part arrive on its own, so a frame spread over several
                    // parts really reaches the receiver in pieces.
                    Thread.Sleep(200);
                }
            }
            return receiver;
        }

        static string Next(BlockingCollection<string> frames)
        {
            string f;
            // Waits at most 5000 ms; a timeout fails the test with this message instead of
            // blocking forever.
            Assert.True(frames.TryTake(out f, 5000), "no frame received");
            return f;
        }

        [Fact]
        public void FramesArriveWholeEvenWithSplitHeader()
        {
            byte[] second = Frame(31, "second frame");
            // The 30-byte marker is cut after 20 bytes, so neither the boundary nor the type and
            // length bytes of the second frame arrive in one piece.
            byte[] head = new byte[20], rest = new byte[second.Length - 20];
            Array.Copy(second, head, 20);
            Array.Copy(second, 20, rest, 0, rest.Length);
            BlockingCollection<string> frames = new BlockingCollection<string>();
            using (MetaDataReceiver receiver = Send(frames, Frame(30, "first"), head, rest))
            {
                Assert.Equal("30:first", Next(frames));
                Assert.Equal("31:second frame", Next(frames));
                Assert.Equal(2u, receiver.Statistics.GoodFrames);
            }
        }

        [Fact]
        public void WrongBoundaryIsSkipped()
        {
            // The marker differs from the real one in one character, so it must not count as a
            // boundary; a well-formed frame of type 5 follows straight after.
            byte[] junk = Encoding.ASCII.GetBytes("noise--GARVAREN.TCP.FrameBoundarX--");
            byte[] bad = Frame(5, "bad type");
            byte[] both = new byte[junk.Length + bad.Length];
            junk.CopyTo(both, 0);
            bad.CopyTo(both, junk.Length);
            BlockingCollection<string> frames = new BlockingCollection<string>();
            using (MetaDataReceiver receiver = Send(frames, both, Frame(30, "good")))
            {
                Assert.Equal("30:good", Next(frames));
                // The type 5 frame is counted as bad and never reaches DataReceived, since the
                // first event taken is the type 30 frame.
                Assert.Equal(1u, receiver.Statistics.BadFrames);
                Assert.Equal(1u, receiver.Statistics.GoodFrames);
            }
        }
    }
}
