// Stand-in for the HttpServer web server library (not available here): a small HTTP/1.1 server on a
// TcpListener that hands each request to its modules in the order they were added.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using HttpServer.HttpModules;

namespace HttpServer
{
    public class HttpServer
    {
        private readonly List<HttpModule> _modules = new List<HttpModule>();
        private readonly object _lock = new object();
        private TcpListener _listener;
        private Thread _acceptThread;

        public void Add(HttpModule module)
        {
            lock (_lock)
                _modules.Add(module);
        }

        public void Start(IPAddress address, int port)
        {
            lock (_lock)
            {
                if (_listener != null)
                    throw new InvalidOperationException("Server is already started.");
                TcpListener listener = new TcpListener(address, port);
                listener.Start();
                _listener = listener;
                _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "HttpServer " + port };
                _acceptThread.Start(listener);
            }
            WriteLog(this, LogPrio.Info, string.Format("Listening on {0}:{1}", address, port));
        }

        public void Stop()
        {
            TcpListener listener;
            Thread acceptThread;
            lock (_lock)
            {
                listener = _listener;
                acceptThread = _acceptThread;
                _listener = null;
                _acceptThread = null;
            }
            if (listener == null)
                return;
            listener.Stop();
            acceptThread.Join(2000);
        }

        public void WriteLog(object source, LogPrio prio, string message)
        {
            Debug.WriteLine(string.Format("{0} {1}: {2}", prio, source == null ? "HttpServer" : source.GetType().Name, message));
        }

        private void AcceptLoop(object state)
        {
            TcpListener listener = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return; // listener stopped
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(HandleClient, client);
            }
        }

        private void HandleClient(object state)
        {
            using (TcpClient client = (TcpClient)state)
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    HttpRequest request = ReadRequest(stream);
                    if (request == null)
                        return;
                    request.RemoteEndPoint = (IPEndPoint)client.Client.RemoteEndPoint;

                    HttpResponse response = new HttpResponse();
                    bool handled = false;
                    HttpModule[] modules;
                    lock (_lock)
                        modules = _modules.ToArray();
                    try
                    {
                        foreach (HttpModule module in modules)
                        {
                            if (module.Process(request, response))
                            {
                                handled = true;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog(this, LogPrio.Error, "Module failed: " + ex.Message);
                        response = new HttpResponse { Status = HttpStatusCode.InternalServerError };
                        handled = true;
                    }
                    if (!handled)
                        response.Status = HttpStatusCode.NotFound;
                    WriteResponse(stream, request, response);
                }
                catch (Exception ex)
                {
                    WriteLog(this, LogPrio.Warning, "Client failed: " + ex.Message);
                }
            }
        }

        private static HttpRequest ReadRequest(Stream stream)
        {
            string requestLine = ReadLine(stream);
            if (string.IsNullOrEmpty(requestLine))
                return null;
            string[] parts = requestLine.Split(' ');
            if (parts.Length < 2)
                return null;

            HttpRequest request = new HttpRequest { Method = parts[0].ToUpperInvariant() };
            string target = parts[1];
            int query = target.IndexOf('?');
            request.UriPath = query < 0 ? target : target.Substring(0, query);

            // The header lines are read past; no module uses them.
            while (!string.IsNullOrEmpty(ReadLine(stream)))
            {
            }
            // The header lines and any body are dropped in this stub, unlike the HttpServer
            // library, whose request carries its headers.
            return request;
        }

        /// <summary>Reads one CRLF-ended header line byte by byte, so no body byte is consumed.</summary>
        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                    break;
                if (b != '\r')
                    sb.Append((char)b);
            }
            return sb.ToString();
        }

        private static void WriteResponse(Stream stream, HttpRequest request, HttpResponse response)
        {
            MemoryStream body = (MemoryStream)response.Body;
            StringBuilder head = new StringBuilder();
            head.AppendFormat("HTTP/1.1 {0} {1}\r\n", (int)response.Status, response.Status);
            head.AppendFormat("Content-Type: {0}\r\n", response.ContentType);
            head.AppendFormat("Content-Length: {0}\r\n", body.Length);
            foreach (string name in response.Headers)
                head.AppendFormat("{0}: {1}\r\n", name, response.Headers[name]);
            head.Append("Connection: close\r\n\r\n");

            byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
            stream.Write(headBytes, 0, headBytes.Length);
            if (request.Method != "HEAD")
                stream.Write(body.GetBuffer(), 0, (int)body.Length);
            stream.Flush();
        }
    }
}
