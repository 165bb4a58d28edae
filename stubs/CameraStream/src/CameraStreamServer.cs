// Stand-in for a camera analytics module's HTTP metadata stream, as the streaming server's
// CameraMetaDataReceiver pulls it: GET /local/{module}/metadata_stream.cgi (ACAP) or
// /ISAPI/Custom/OpenPlatform/APP/{module}/metadata_stream.cgi (HEOP), Basic or Digest auth, then
// an endless body of metadata stream frames built from the scene file (re-read on each pass).
// Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CameraStream
{
    /// <summary>
    /// Accepts connections on a background thread and gives each client its own thread, which reads
    /// the request head, then answers 404 or 401 or streams frames built from the scene until Stop
    /// is called. The open clients sit in a locked list that Stop closes, and every Digest nonce
    /// the server issues stays in a set for the life of the server.
    /// </summary>
    public class CameraStreamServer
    {
        private const string Realm = "CameraStream";
        private static readonly Regex AcapPath = new Regex(@"^/local/([^/]+)/metadata_stream\.cgi$");
        private static readonly Regex HeopPath = new Regex(@"^/ISAPI/Custom/OpenPlatform/APP/([^/]+)/metadata_stream\.cgi$");

        private readonly string user;
        private readonly string password;
        private readonly string scenePath;
        private readonly bool digest;
        private readonly TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private readonly HashSet<string> nonces = new HashSet<string>();
        private volatile bool stopped;
        private int framesSent;

        public CameraStreamServer(int port, string user, string password, string scenePath, bool digest)
        {
            this.user = user;
            this.password = password;
            this.scenePath = scenePath;
            this.digest = digest;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public int FramesSent { get { return framesSent; } }
        public int OpenConnections { get { lock (clients) return clients.Count; } }
        public TextWriter Log = Console.Out;

        public void Start()
        {
            listener.Start();
            var thread = new Thread(AcceptLoop) { IsBackground = true, Name = "CameraStream accept" };
            thread.Start();
            WriteLog("listening on 127.0.0.1:{0} ({1} auth), scene {2}", Port, digest ? "digest" : "basic", scenePath);
        }

        /// <summary>Stops listening and drops every open stream, as a camera going off the net.</summary>
        public void Stop()
        {
            stopped = true;
            try { listener.Stop(); } catch { }
            lock (clients)
            {
                foreach (var c in clients) try { c.Close(); } catch { }
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { if (stopped) return; continue; }
                lock (clients) clients.Add(client);
                var thread = new Thread(() => Serve(client)) { IsBackground = true, Name = "CameraStream client" };
                thread.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string requestLine;
                    Dictionary<string, string> headers;
                    if (!ReadRequest(stream, out requestLine, out headers)) return;
                    string[] parts = requestLine.Split(' ');
                    string target = parts.Length > 1 ? parts[1] : "";
                    string path = target.Split('?')[0];
                    Match m = AcapPath.Match(path);
                    if (!m.Success) m = HeopPath.Match(path);
                    if (parts[0] != "GET" || !m.Success)
                    {
                        WriteLog("{0} -> 404", requestLine);
                        Send(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        return;
                    }
                    string authorization;
                    headers.TryGetValue("authorization", out authorization);
                    if (!Authorized(parts[0], authorization))
                    {
                        WriteLog("{0} -> 401", requestLine);
                        Send(stream, "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: " + Challenge() + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        return;
                    }
                    WriteLog("{0} -> 200, streaming metadata of module {1}", requestLine, m.Groups[1].Value);
                    Send(stream, "HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nCache-Control: no-cache\r\nConnection: close\r\n\r\n");
                    while (!stopped)
                    {
                        Scene scene = Scene.Load(scenePath);
                        if (scene.Frames.Count == 0) { Thread.Sleep(1000); continue; }
                        foreach (SceneFrame frame in scene.Frames)
                        {
                            if (stopped) return;
                            byte[] data = scene.WriteFrame(frame, DateTime.UtcNow);
                            stream.Write(data, 0, data.Length);
                            Interlocked.Increment(ref framesSent);
                            // Each frame is followed by a fixed sleep of 1000 / Fps milliseconds,
                            // so the time spent loading the scene and writing the frame adds to
                            // the gap. At fps 5 this gives 200 ms plus the write time.
                            Thread.Sleep(1000 / scene.Fps);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!stopped) WriteLog("client {0}: {1}", SafeEndPoint(client), ex.Message);
            }
            finally
            {
                lock (clients) clients.Remove(client);
            }
        }

        private static bool ReadRequest(NetworkStream stream, out string requestLine, out Dictionary<string, string> headers)
        {
            requestLine = null;
            headers = new Dictionary<string, string>();
            var head = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                head.Append((char)b);
                if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n") break;
                if (head.Length > 16384) return false;
            }
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0) return false;
            requestLine = lines[0];
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) headers[lines[i].Substring(0, colon).Trim().ToLowerInvariant()] = lines[i].Substring(colon + 1).Trim();
            }
            return true;
        }

        private string Challenge()
        {
            if (!digest) return "Basic realm=\"" + Realm + "\"";
            string nonce = Guid.NewGuid().ToString("N");
            lock (nonces) nonces.Add(nonce);
            return "Digest realm=\"" + Realm + "\", qop=\"auth\", algorithm=MD5, nonce=\"" + nonce + "\"";
        }

        /// <summary>Accepts Basic or Digest credentials, whichever the client sends.</summary>
        private bool Authorized(string method, string authorization)
        {
            if (string.IsNullOrEmpty(authorization)) return false;
            if (authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string pair;
                try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())); }
                catch (FormatException) { return false; }
                return pair == user + ":" + password;
            }
            if (!authorization.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;

            var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(authorization.Substring(7), "(\\w+)=(?:\"([^\"]*)\"|([^,\\s]*))"))
                p[m.Groups[1].Value] = m.Groups[2].Success && m.Groups[2].Length > 0 ? m.Groups[2].Value : m.Groups[3].Value;
            string username, nonce, uri, response;
            if (!p.TryGetValue("username", out username) || !p.TryGetValue("nonce", out nonce) ||
                !p.TryGetValue("uri", out uri) || !p.TryGetValue("response", out response)) return false;
            // Any nonce issued earlier is accepted again, and nc is not checked for increase, so
            // the same Digest header authorizes any number of connections. RFC 7616 servers may
            // instead answer a stale nonce with stale=true.
            lock (nonces) if (!nonces.Contains(nonce)) return false;
            if (username != user) return false;
            string ha1 = Md5(user + ":" + Realm + ":" + password);
            // The uri parameter is hashed as the client sent it and is not compared with the
            // request target. An RFC 7616 server checks that the two match.
            string ha2 = Md5(method + ":" + uri);
            string qop, nc, cnonce;
            string expected = p.TryGetValue("qop", out qop) && p.TryGetValue("nc", out nc) && p.TryGetValue("cnonce", out cnonce)
                ? Md5(ha1 + ":" + nonce + ":" + nc + ":" + cnonce + ":" + qop + ":" + ha2)
                : Md5(ha1 + ":" + nonce + ":" + ha2);
            return string.Equals(expected, response, StringComparison.OrdinalIgnoreCase);
        }

        private static string Md5(string s)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s))) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        private static void Send(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string SafeEndPoint(TcpClient client)
        {
            try { return client.Client.RemoteEndPoint.ToString(); } catch { return "?"; }
        }

        private void WriteLog(string format, params object[] args)
        {
            TextWriter log = Log;
            if (log == null) return;
            lock (log) log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " CameraStream: " + string.Format(format, args));
        }
    }
}
