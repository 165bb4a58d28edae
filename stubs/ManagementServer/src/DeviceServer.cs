// Stand-in for the device server (see the README's stand-ins): on the streaming server's
// AM_StreamingCommand it connects to the named address and port (loopback only) and sends
// metadata frames there: "--GARVAREN.TCP.FrameBoundary--", payload type 31, a 3-byte
// little-endian length, then one metadata stream written with MetaDataWriter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.Messaging.Commands;

namespace ManagementServerStandIn
{
    public class DeviceServer : IDisposable
    {
        public const byte PayloadType = 31;
        private static readonly byte[] FrameBoundary = Encoding.ASCII.GetBytes("--GARVAREN.TCP.FrameBoundary--");

        private readonly StandInInput input;
        private readonly Dictionary<uint, TcpClient> connections = new Dictionary<uint, TcpClient>();
        private readonly object sync = new object();
        private Timer frameTimer;
        private ushort displayID;

        public DeviceServer(StandInInput input)
        {
            this.input = input;
            frameTimer = new Timer(delegate { SendFrames(0); }, null, input.FrameInterval, input.FrameInterval);
        }

        public int ConnectionCount
        {
            get { lock (sync) { return connections.Count; } }
        }

        /// <summary>
        /// Start and hold commands open the camera's metadata connection when it is not open;
        /// any other command closes it.
        /// </summary>
        public void StreamingCommand(AM_StreamingCommand cmd)
        {
            lock (sync)
            {
                bool open = cmd.StreamingCommand == (int)GARVAREN.VM.CommonEnums.StreamingCommand.StartMetaData || cmd.StreamingCommand == (int)GARVAREN.VM.CommonEnums.StreamingCommand.HoldRtpStream;
                TcpClient client;
                connections.TryGetValue(cmd.CameraUID, out client);
                if (!open)
                {
                    if (client != null)
                    {
                        Console.WriteLine("device server: camera {0} metadata connection closed", cmd.CameraUID);
                        client.Close();
                        connections.Remove(cmd.CameraUID);
                    }
                    return;
                }
                if (client != null)
                    return;
                IPAddress ip;
                if (!IPAddress.TryParse(cmd.DestinationIP, out ip) || !IPAddress.IsLoopback(ip))
                {
                    Console.WriteLine("device server: camera {0}: {1}:{2} is not a loopback address, not connecting", cmd.CameraUID, cmd.DestinationIP, cmd.DestinationPort);
                    return;
                }
                try
                {
                    client = new TcpClient();
                    client.Connect(ip, cmd.DestinationPort);
                    connections[cmd.CameraUID] = client;
                    Console.WriteLine("device server: camera {0} connected to {1}:{2}", cmd.CameraUID, ip, cmd.DestinationPort);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("device server: camera {0} connect to {1}:{2} failed: {3}", cmd.CameraUID, ip, cmd.DestinationPort, ex.Message);
                    return;
                }
            }
            SendFrames(cmd.CameraUID);
        }

        /// <summary>
        /// Sends one frame on each open connection, or only on camera cameraUID's when not 0.
        /// </summary>
        public int SendFrames(uint cameraUID)
        {
            int sent = 0;
            lock (sync)
            {
                foreach (uint uid in new List<uint>(connections.Keys))
                {
                    if (cameraUID != 0 && uid != cameraUID)
                        continue;
                    try
                    {
                        byte[] frame = BuildFrame(input.GetCamera(uid));
                        connections[uid].GetStream().Write(frame, 0, frame.Length);
                        sent++;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("device server: camera {0} send failed, connection closed: {1}", uid, ex.Message);
                        connections[uid].Close();
                        connections.Remove(uid);
                    }
                }
            }
            return sent;
        }

        public byte[] BuildFrame(CameraEntry camera)
        {
            List<DisplayElement> elements = new List<DisplayElement>();
            foreach (ushort[] o in camera.Objects)
            {
                Rectangle rect = new Rectangle { X = o[0], Y = o[1], Width = o[2], Height = o[3] };
                rect.Info = new DisplayHeader { SemanticID = SemanticID.AlertObj_Current, DisplayID = ++displayID, ColorA = 255, ColorR = 255 };
                elements.Add(new DisplayElement((uint)camera.Module, ElementID.Display_Rectangle, rect));
            }
            Dictionary<uint, List<DisplayElement>> displays = new Dictionary<uint, List<DisplayElement>>();
            displays.Add((uint)camera.Module, elements);

            byte[] stream;
            new MetaDataWriter().WriteStream(displays, General(camera), Status(camera), out stream);

            byte[] frame = new byte[FrameBoundary.Length + 4 + stream.Length];
            FrameBoundary.CopyTo(frame, 0);
            frame[FrameBoundary.Length] = PayloadType;
            frame[FrameBoundary.Length + 1] = (byte)stream.Length;
            frame[FrameBoundary.Length + 2] = (byte)(stream.Length >> 8);
            frame[FrameBoundary.Length + 3] = (byte)(stream.Length >> 16);
            stream.CopyTo(frame, FrameBoundary.Length + 4);
            return frame;
        }

        /// <summary>
        /// General element: width, height, date and time, timestamp, camera number and name.
        /// </summary>
        private static byte[] General(CameraEntry camera)
        {
            DateTime now = DateTime.UtcNow;
            return Element(ElementID.General, w =>
            {
                w.Write((ushort)1280);
                w.Write((ushort)720);
                w.Write((ushort)now.Year);
                w.Write((byte)now.Month);
                w.Write((byte)now.Day);
                w.Write((byte)now.Hour);
                w.Write((byte)now.Minute);
                w.Write((ushort)(now.Second * 1000 + now.Millisecond));
                w.Write((now - new DateTime(1970, 1, 1)).TotalSeconds);
                w.Write(camera.CameraNumber);
                byte[] name = Encoding.ASCII.GetBytes(camera.CameraName);
                w.Write((ushort)name.Length);
                w.Write(name);
            });
        }

        /// <summary>
        /// Status element: function module, detection program, day/standby/technic/sabotage/
        /// service/contdisp flags and the alarm IDs.
        /// </summary>
        private static byte[] Status(CameraEntry camera)
        {
            return Element(ElementID.Status, w =>
            {
                w.Write((uint)camera.Module);
                w.Write((ushort)1);
                w.Write(new byte[] { 1, 0, 0, 0, 0, 0 });
                w.Write((byte)camera.Alarms.Count);
                foreach (uint alarm in camera.Alarms)
                    w.Write(alarm);
            });
        }

        private static byte[] Element(ElementID id, Action<BinaryWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((uint)id);
            w.Write(0u);
            body(w);
            w.Flush();
            byte[] data = ms.ToArray();
            BitConverter.GetBytes((uint)data.Length).CopyTo(data, 4);
            return data;
        }

        public void Dispose()
        {
            lock (sync)
            {
                if (frameTimer != null)
                    frameTimer.Dispose();
                frameTimer = null;
                foreach (TcpClient client in connections.Values)
                    client.Close();
                connections.Clear();
            }
        }
    }
}
