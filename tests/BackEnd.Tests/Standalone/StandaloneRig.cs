using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BackEnd.Tests.StreamingServer;
using CameraStream;
using GARVAREN.VM.AnalyticsStreamingServer;
using ServiceSettings = AnalyticsStreamingServer.ServiceSettings;
using SettingsCamera = AnalyticsStreamingServer.Camera;

namespace BackEnd.Tests.Standalone
{
    /// <summary>
    /// The streaming server started from AnalyticsStreamingServer with standalone settings: one
    /// camera per scene, camera i (UID 1900001 + i) pulling from its own camera stand-in in this
    /// process, even ones over the ACAP path with Basic auth, odd ones over the HEOP path with
    /// digest. Its SVG streams sit on free ports. Use in [Collection("Machine")] (ServerHost).
    /// </summary>
    internal sealed class StandaloneRig : IDisposable
    {
        public const string HttpUser = "viewer";
        public const string HttpPassword = "svg-secret";
        private const string CameraUser = "cam";
        private const string CameraPassword = "cam-secret";

        private readonly string sceneFolder;
        private readonly List<CameraStreamServer> cameras = new List<CameraStreamServer>();
        private readonly int streamingBasePort;

        public StandaloneRig(string[] scenes, Action<ServiceSettings> configure = null)
        {
            sceneFolder = Path.Combine(Path.GetTempPath(), "camstream-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sceneFolder);
            for (int i = 0; i < scenes.Length; i++)
            {
                File.WriteAllText(ScenePath(i), scenes[i]);
                var camera = new CameraStreamServer(0, CameraUser, CameraPassword, ScenePath(i), i % 2 == 1) { Log = null };
                camera.Start();
                cameras.Add(camera);
            }
            streamingBasePort = ServerHost.FreePort() - 1;

            Host = new ServerHost(settings =>
            {
                settings.HttpUserName = HttpUser;
                settings.HttpUserPassword = global::ServiceManager.AES.EncryptPasswordString(HttpPassword);
                settings.HttpStreamingBasePort = streamingBasePort;
                for (int i = 0; i < cameras.Count; i++)
                {
                    settings.CameraMetadataReceiver.CameraList.Add(new SettingsCamera
                    {
                        CameraUID = (uint)(1900001 + i),
                        CameraIP = "127.0.0.1",
                        HttpPort = cameras[i].Port,
                        Username = CameraUser,
                        Password = global::ServiceManager.AES.EncryptPasswordString(CameraPassword),
                        Module = global::AnalyticsStreamingServer.Module.ipsintrusion,
                        VAModulePlatform = i % 2 == 0 ? global::AnalyticsStreamingServer.CameraVAModulePlatform.Axis_ACAP : global::AnalyticsStreamingServer.CameraVAModulePlatform.Hik_HEOP,
                    });
                }
                configure?.Invoke(settings);
            });
            Host.Start();
        }

        public ServerHost Host { get; }

        public string ScenePath(int camera) => Path.Combine(sceneFolder, "cam" + camera + ".scene");

        public CameraStreamServer Camera(int camera) => cameras[camera];

        /// <summary>SVG port of camera i: CameraUID - 1900000 + HttpStreamingBasePort.</summary>
        public int SvgPort(int camera) => 1 + camera + streamingBasePort;

        /// <summary>One GET on camera i's SVG port; the whole answer (status line, headers, body).</summary>
        public string Get(int camera, string path, string user = HttpUser, string password = HttpPassword)
        {
            using (TcpClient client = Open(camera, path, user, password))
            {
                var answer = new MemoryStream();
                var buffer = new byte[8192];
                int n;
                try
                {
                    while ((n = client.GetStream().Read(buffer, 0, buffer.Length)) > 0) answer.Write(buffer, 0, n);
                }
                // A refused session is closed with the request unread, which can reset the
                // connection after the answer.
                catch (IOException) when (answer.Length > 0) { }
                return Encoding.ASCII.GetString(answer.ToArray());
            }
        }

        /// <summary>Sends the request and leaves the connection open (for svg_stream.cgi).</summary>
        public TcpClient Open(int camera, string path, string user = HttpUser, string password = HttpPassword)
        {
            var client = new TcpClient("127.0.0.1", SvgPort(camera)) { ReceiveTimeout = 5000 };
            string request = "GET " + path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n" +
                (user == null ? "" : "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)) + "\r\n") + "\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(request);
            client.GetStream().Write(bytes, 0, bytes.Length);
            return client;
        }

        /// <summary>Polls camera i's current frame until it holds every text given, and returns it.</summary>
        public string WaitForFrame(int camera, params string[] expected)
        {
            var watch = Stopwatch.StartNew();
            string frame = null;
            while (watch.ElapsedMilliseconds < 15000)
            {
                try
                {
                    frame = Get(camera, "/local/all/svg_current_frame.cgi");
                    if (Array.TrueForAll(expected, frame.Contains)) return frame;
                }
                catch (IOException) { }
                catch (SocketException) { }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no frame with " + string.Join(", ", expected) + " on camera " + camera + "; last: " + frame);
        }

        public void Dispose()
        {
            foreach (var camera in cameras) camera.Stop();
            Host.Dispose();
            // Stopping the server leaves standalone receivers and buffered event streams; free
            // them so the next test starts clean.
            ReceiverManager.FreeReceiverLists();
            AnalyticsEventStreams.FreeMadDataStreamList();
            try { Directory.Delete(sceneFolder, true); } catch (IOException) { }
        }
    }
}
