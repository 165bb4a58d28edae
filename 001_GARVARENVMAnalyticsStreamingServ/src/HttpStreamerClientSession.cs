/*
 * Serves one accepted TCP client with a minimal HTTP exchange. It reads a single GET request,
 * checks Basic credentials, and answers with an SVG frame, a command acknowledgement or an error
 * status. For the stream path it starts a worker thread that pushes frames from a TxFifo as
 * multipart/x-mixed-replace parts. The server feeds that fifo through EnqueueFrame and calls
 * ProcessRequest once after construction. ShutDown can come from the server or from the worker; it
 * closes the socket, joins the worker, disposes the stream, unregisters the session and shuts the
 * fifo, using two locks taken in a fixed order.
 */
using AlertType = GARVAREN.VM.EventLog.AlertType;
using AES = ServiceManager.AES;
using System;
using System.Collections.Specialized;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using VideoOS.Platform;

using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.AnalyticsStreamingServer;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    // This class handles one connection to a client (i.e. a Video Management of an I/O Unit).
    internal class HttpStreamerClientSession
    {
        /// <summary>
        /// Guards the session flags, the client and stream references and the diagnose data;
        /// wherever both locks are held, this one is taken first and syncRequestLock inside it.
        /// </summary>
        private object interfaceLock = new object();    // Synchronization object for external interface
        /// <summary>
        /// Held while the request is read and answered and while the worker thread reference is
        /// swapped, so an overload notice or a shutdown cannot write to the stream in the middle of
        /// a response.
        /// </summary>
        private object syncRequestLock = new object();  // Synchronization object for request handling

        private readonly int serverPort;                // TCP server port (where incoming client connections are accepted)
        private readonly int clientPort;                // TCP client port (the port, client is using to establish the connection)
        private readonly String logId;                  // Log ID for client requests

        private readonly String clientIp;               // Client IP (to which the Http server presents the SVG Streaming graphics)
        private String httpRequestString;               // Http request passed from client.

        /// <summary>
        /// Set before the request is read, so a second ProcessRequest call or a later
        /// NotifyServerOverload returns early.
        /// </summary>
        private bool processRequestDone = false;        // True: 'ProcessRequest' finished

        /// <summary>
        /// Once set it is never cleared; SessionStateInvalid and the error logging in
        /// WaitForRequest read it to skip work and messages after teardown.
        /// </summary>
        private bool shutDown = false;                  // True: session closed

        /// <summary>
        /// Sent when the request carries no matching Basic credentials; the WWW-Authenticate realm
        /// makes the client prompt for credentials.
        /// </summary>
        private const String httpUnauthorizedHeader = "HTTP/1.1 401 Unauthorized\r\nConnection: close\r\nWWW-Authenticate: Basic realm=\"ASS Http Server\"\r\nContent-Length: 0\r\nContent-Type: text/html; charset=ISO-8859-1\r\n\r\n";
        /// <summary>
        /// Prefix for one-shot frame replies; the SVG body is appended right after the blank line
        /// and the connection is closed afterwards.
        /// </summary>
        private const String httpSinglePartHeader = "HTTP/1.0 200 OK\r\nCache-Control: no-cache\r\nPragma: no-cache\r\nConnection: close\r\nContent-Type: image/svg+xml;charset=utf-8\r\n\r\n";
        /// <summary>
        /// The boundary name here must match the one written before each part in SendMultiPartData.
        /// </summary>
        private const String httpMultiPartHeader = "HTTP/1.0 200 OK\r\nCache-Control: no-cache\r\nPragma: no-cache\r\nConnection: close\r\nContent-Type: multipart/x-mixed-replace; boundary=myboundary\r\n\r\n";
        

        private IHttpStreamerServer server;                     // Provides and handles the HTTP server

        private System.Net.Sockets.TcpClient client;            // TCP client object
        private System.Net.Sockets.NetworkStream stream;        // Network stream object

        /// <summary>
        /// Owned by the caller; WaitForRequest and the worker loop poll it, and ShutDown only drops
        /// the reference without disposing it.
        /// </summary>
        private ManualResetEvent stopEvent;                     // Used to stop the client session
        /// <summary>
        /// Filled by EnqueueFrame from server threads and drained by the worker; it drops frames
        /// until the worker enables it.
        /// </summary>
        private TxFifo txFifo;                                  // Fifo to handle svg frames, which shall be sent via Http connection.
        private Thread workerThread;                            // Worker thread to send data

        public String LogId { get { return logId; } }

        /// <summary>
        /// Create HTTP Streamer Client Session instance.
        /// </summary>
        /// <param name="_server"> Interface to Http server.</param>
        /// <param name="_serverPort"> The server port.</param>
        /// <param name="_client"> The TCP client object.</param>
        /// <param name="_stopEvent"> Manual reset event object to stop the client. </param>
        public HttpStreamerClientSession(IHttpStreamerServer _server, int _serverPort, System.Net.Sockets.TcpClient _client, ManualResetEvent _stopEvent)
        {
            server = _server;
            serverPort = _serverPort;
            client = _client;
            stopEvent = _stopEvent;

            // If any setup step throws, ShutDown releases what was opened and the exception is
            // rethrown to the caller.
            try
            {
                IPEndPoint clEp = client.Client.RemoteEndPoint as IPEndPoint;
                clientIp = clEp.Address.ToString();
                clientPort = clEp.Port;

                logId = String.Format("[SVG Http Server: {0} - Client {1}:{2}]", serverPort, clientIp, clientPort);

                txFifo = new TxFifo(this.logId);

                client.NoDelay = true;  // Disable Nagle algorithm (no delay in RX/TX)

                // Zero means no timeout; a blocked read or write only ends when the socket is
                // closed or the keep-alive probes fail.
                client.ReceiveTimeout = 0;  // Indefinitely
                client.SendTimeout = 0;     // Indefinitely

                // 180 s keep-alive; see SetTcpKeepAlive for how this splits into an idle time of
                // 130 s and a probe interval of 5 s.
                SetTcpKeepAlive(client.Client, 180000);

                stream = client.GetStream();

                PrtServer.WriteInfo("{0} - Connected established.", logId);
            }
            catch
            {
                ShutDown();
                throw;
            }
        }

        /// <summary>
        /// Entry point the server calls once per session; the session closes itself unless a
        /// multipart stream was started.
        /// </summary>
        public void ProcessRequest()
        {
            try
            {
                if (!WaitForRequest())
                {
                    ShutDown();
                }
            }
            catch(Exception e)
            {
                // An IOException usually means the peer closed the connection, so it ends the
                // session quietly; any other exception is rethrown after shutdown.
                bool graceful = e is IOException;
                ShutDown();
                if (graceful) return;
                throw;
            }
        }

        /// <summary>
        /// Writes only a status line, with no headers or body, and only before the request is
        /// processed, so it does not mix into a reply or stream.
        /// </summary>
        public void NotifyServerOverload()
        {
            lock (interfaceLock)
            {
                if (SessionStateInvalid())
                {
                    return;
                }

                lock (syncRequestLock)
                {
                    try
                    {
                        // Caps this write at one second, so a client that does not read cannot
                        // block the caller that holds both locks.
                        client.SendTimeout = 1000;
                        stream = client.GetStream();

                        byte[] buffer = Encoding.ASCII.GetBytes("HTTP/1.1 429 Too Many Requests\r\n");
                        stream.Write(buffer, 0, buffer.Length);
                    }
                    catch (Exception e)
                    {
                        PrtServer.WriteErr("{0} - Notify server overload to Http client failed\r\nError: {1}", logId, e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Combines the client endpoint, the first request line (empty before any request) and the
        /// fifo's drop statistics.
        /// </summary>
        public String GetDiagnoseInfo()
        {
            lock (interfaceLock)
            {
                String reqStr = httpRequestString;
                return String.Format("Client [{0}:{1}, Request: '{2}'], {3}", clientIp, clientPort, reqStr != null ? reqStr : "", txFifo.GetDiagnoseInfo());
            }
        }

        /// <summary>
        /// Public teardown from outside the worker thread, so ShutDown(false) waits for the worker
        /// to finish.
        /// </summary>
        public void ShutDown()
        {
            ShutDown(false);
        }

        /// <summary>
        /// Forwarded without a lock; TxFifo does its own locking and discards frames until
        /// streaming starts or after shutdown.
        /// </summary>
        public void EnqueueFrame(String _frame)
        {
            txFifo.EnqueueFrame(_frame);
        }

        private bool SessionStateInvalid()
        {
            if (shutDown || processRequestDone)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a multipart stream was started; false makes the caller close the
        /// session.
        /// </summary>
        private bool WaitForRequest()
        {
            lock (interfaceLock)
            {
                if (SessionStateInvalid())
                {
                    return false;
                }
                // Marked under interfaceLock but before the read, so only one caller gets past
                // this point.
                processRequestDone = true;
            }

            lock (syncRequestLock)
            {
                byte[] data = null;
                int lng = 0;

                try
                {
                    // Checks without blocking; a session created after the server began stopping
                    // never reads.
                    if (stopEvent.WaitOne(0))
                    {
                        return false;
                    }

                    // One Read of up to 2048 bytes is taken as the whole request; anything that
                    // arrives later is not read.
                    data = new byte[2048];
                    lng = stream.Read(data, 0, data.Length);

                    // Read returns 0 when the peer has closed its side of the connection.
                    if (lng <= 0)
                    {
                        if (ServiceCmds.printRxHttpCommands)
                        {
                            PrtServer.WriteInfo("{0} - Connected lost.", logId);
                        }
                        return false;
                    }
                }
                catch (Exception e)
                {
                    // Errors are not logged while shutting down or on a connection abort; socket
                    // errors are logged with their WSA code, anything else with the full
                    // exception.
                    if (!shutDown && !IsGracefullTcpShutdown(e))
                    {
                        const String exceptionMsg = "Receive HTTP client request failed! Session will be closed now!";
                        if (!LogSocketException(e, exceptionMsg))
                        {
                            PrtServer.WriteErr("{0} - {1}\r\nError: {2}", logId, exceptionMsg, e.ToString());
                        }
                    }
                    return false;
                }

                try
                {
                    // The single-part replies have already been written at this point; only the
                    // stream request reaches the worker thread start.
                    if (ProcessRequest(data, lng))
                    {
                        workerThread = new Thread(new ThreadStart(WorkerThreadMethod));
                        workerThread.Start();
                        return true;
                    }
                }
                catch (Exception e)
                {
                    if (!shutDown && !IsGracefullTcpShutdown(e))
                    {
                        String exceptionMsg = String.Format("Process HTTP client request ({0}) failed! Session will be closed now!", httpRequestString);
                        if (!LogSocketException(e, exceptionMsg))
                        {
                            PrtServer.WriteErr("{0} - {1}\r\nError: {2}", logId, exceptionMsg, e.ToString());
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the reply from the request path, writes it to the stream and returns true only for
        /// svg_stream.cgi.
        /// </summary>
        private bool ProcessRequest(byte[] _data, int _lng)
        {
            String httpResponse = null;
            bool multiPart = false;
            bool authenticationRequired;

            // On false (empty, non-GET or unparsable request) no branch runs and the 400 reply
            // below is sent.
            if (ParseRequest(_data, _lng, out authenticationRequired))
            {
                if (!authenticationRequired)
                {
                    // The flag is true only when the Basic credentials matched the configured user
                    // and password, so every path is refused without them.
                    httpResponse = httpUnauthorizedHeader;
                }
                else if (httpRequestString.StartsWith("GET /local/all/svg_alarm_frame.cgi"))
                {
                    String alarmFrame = server.GetLastAlarmFrame();
                    httpResponse = String.Format("{0}{1}", httpSinglePartHeader, alarmFrame);
                }
                else if (httpRequestString.StartsWith("GET /local/all/svg_current_frame.cgi"))
                {
                    long videoLatencyMs;
                    String currentFrame = server.GetCurrentFrame(out videoLatencyMs);
                    // A missing frame or one more than 2000 ms behind the video is replaced by the
                    // fail frame.
                    if (String.IsNullOrEmpty(currentFrame) || videoLatencyMs > 2000)
                    {
                        currentFrame = GetCurrentVideoFailFrame();
                    }
                    httpResponse = String.Format("{0}{1}", httpSinglePartHeader, currentFrame);
                }
                else if (httpRequestString.StartsWith("GET /local/all/svg_stream.cgi"))
                {
                    // Only the header goes out now; the worker writes the parts that follow.
                    httpResponse = httpMultiPartHeader;
                    multiPart = true;
                }
                else if (httpRequestString.StartsWith("GET /local/all/sendcmd.cgi?command"))
                {
                    bool success = false;
                    // Substring(3) removes the GET verb, leaving the path and query for the
                    // parser.
                    NameValueCollection paramList = ParseQueryParameter(httpRequestString.Substring(3).Trim());

                    if (paramList.Count > 0)
                    {
                        String command = paramList["command"];
                        if (!String.IsNullOrEmpty(command))
                        {
                            success = true;
                            // The camera id is derived from the port offset: with a base port of
                            // 8000 and serverPort 8003 it is 1900003.
                            int camId = Convert.ToInt32(1900000 + serverPort - SettingsReader.SrvSettings.HttpStreamingBasePort);

                            switch (command)
                            {
                                case "QuitAlert":
                                    TxManagementCommand.ButtonAction(ButtonFunctionType.CameraQuitAlert, camId, 0);
                                    break;

                                // Machine Vision Add-on
                                case "ChangeDetection_Active":
                                    TxManagementCommand.ButtonAction(ButtonFunctionType.CameraActive, camId, 0);
                                    break;
                                case "ChangeDetection_Inactive":
                                    TxManagementCommand.ButtonAction(ButtonFunctionType.CameraInactive, camId, 0);
                                    break;
                                case "ChangeDetection_Revision":
                                    TxManagementCommand.ButtonAction(ButtonFunctionType.CameraRevision, camId, 0);
                                    break;
                                case "ResetDetection":
                                    TxManagementCommand.ButtonAction(ButtonFunctionType.ResetDetection, camId, 0);
                                    break;
                                case "ActivateTestAlert":
                                    TxManagementCommand.ButtonAction(ButtonFunctionType.ActivateTestAlert, camId, 0);
                                    break;
                                case "ChangeDetectProg":
                                    int number;
                                    if (Int32.TryParse(paramList["number"], out number))
                                    {
                                        // Program 0 deactivates the program camera, any other
                                        // number activates it and is passed on as the value.
                                        ButtonFunctionType funcType = (number == 0) ? ButtonFunctionType.DeactivateProgramCamera : ButtonFunctionType.ActivateProgramCamera;
                                        TxManagementCommand.ButtonAction(funcType, camId, number);
                                    }
                                    else
                                    {
                                        success = false;
                                    }
                                    break;

                                // Alerts from not machine vision cameras
                                default:
                                    // Commands not matched above must be one of the QuitAlert_
                                    // names; any other value gives 0 and the request is answered
                                    // with 400.
                                    int svgAlertType = ConvertToAlertType(command);     // Convert from svg_streaming definition to AT types
                                    if (svgAlertType > 0)
                                    {
                                        // The lookup result is passed to QuitAlert whether or not
                                        // it was found; a miss is only logged when one of the
                                        // print flags is set.
                                        AlertData alert = SvgStreams.GetAlertData((uint)camId, svgAlertType);
                                        if (alert == null)
                                        {
                                            if (ServiceCmds.printRxHttpCommands || ServiceCmds.printTxManagementCommands)
                                            {
                                                PrtServer.WriteInfo("{0} - Process Http request - Command '{1}' received. NO alert data found for this command and camera UID {2}.", logId, command, camId);
                                            }
                                        }
                                        TxManagementCommand.QuitAlert(alert);
                                    }
                                    else
                                    {
                                        success = false;
                                    }
                                    break;
                            }
                        }
                        // A missing or empty command, a bad program number or an unknown alert
                        // name leaves success false, which ends in the 400 reply.
                        if (success)
                        {
                            httpResponse = "HTTP/1.0 200 OK\r\n";
                        }
                    }
                }
            }

            // Unauthenticated requests never get here, because they already hold the 401 header.
            if (httpResponse == null)
            {
                if (ServiceCmds.printRxHttpCommands)
                {
                    PrtServer.WriteInfo("{0} - Unsupported Http request received: '{1}'. Request ignored.", logId, httpRequestString);
                }
                httpResponse = "HTTP/1.0 400 Bad request\r\n";
            }

            // The headers are ASCII and the frames are UTF-8 as declared in the single-part
            // header, so the whole reply is encoded as UTF-8.
            byte[] buff = System.Text.Encoding.UTF8.GetBytes(httpResponse);
            stream.Write(buff, 0, buff.Length);

            return multiPart;
        }

        /// <summary>
        /// Reduces the raw bytes to the first request line without the version, for example "GET
        /// /local/all/svg_stream.cgi HTTP/1.1" becomes "GET /local/all/svg_stream.cgi".
        /// </summary>
        private bool ParseRequest(byte[] _data, int _lng, out bool authenticationRequired)
        {
            try
            {
                httpRequestString = String.Empty;
                authenticationRequired = false;
                if (_data == null || _data.Length < _lng || _lng <= 0)
                {
                    return false;
                }

                // Decoded as ASCII; bytes above 127 turn into '?'.
                httpRequestString = System.Text.Encoding.ASCII.GetString(_data, 0, _lng).Trim();
                if (String.IsNullOrWhiteSpace(httpRequestString))
                {
                    return false;
                }

                // Evaluated on the full text before it is cut to the first line, because the
                // Authorization header is on a later line; a malformed header throws and ends in
                // the catch below, which returns false.
                authenticationRequired = AuthenticationRequired(httpRequestString);

                // Http request may contain multiple lines. Keep only the first line.
                int idx = httpRequestString.IndexOf('\n');
                if (idx > 0)
                {
                    httpRequestString = httpRequestString.Substring(0, idx).Trim();
                }

                // Do not process the last HTTP version indicator
                idx = httpRequestString.LastIndexOf("HTTP");
                // A line with no "HTTP" after its start is rejected; the last occurrence is used
                // so a path that contains "HTTP" keeps that part.
                if (idx > 0)
                {
                    httpRequestString = httpRequestString.Substring(0, idx).Trim();
                }
                else
                {
                    return false;
                }

                // Only GET with something after the verb is accepted; "GET" alone or another
                // method returns false.
                if (String.IsNullOrWhiteSpace(httpRequestString) || !httpRequestString.StartsWith("GET ") || httpRequestString.Length <= 4)
                {
                    return false;
                }

                PrtServer.WriteInfo("{0} - Http request received: {1}", logId, httpRequestString);
            }
            catch (Exception e)
            {
                PrtServer.WriteCritical("{0} - Parse Http Request - Unexpected exception detected. Error: {1}", this.logId, e.ToString());
                authenticationRequired = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the first header line containing the Basic prefix decodes to a
        /// user and password that both match the settings; a later Authorization line is never
        /// examined.
        /// </summary>
        private bool AuthenticationRequired(String httpRequestString)
        {
            const String AUTHORIZATION = "Authorization: Basic ";

            // Header lines are split on CRLF, which the request text still contains before
            // ParseRequest cuts it down.
            String[] headers = Regex.Split(httpRequestString, "\r\n");

            foreach (string str in headers)
            {
                if(str.IndexOf(AUTHORIZATION) != -1)
                {
                    // The rest of the line after the prefix is Base64; invalid Base64 throws
                    // FormatException, which ParseRequest turns into a rejected request.
                    String decodeUserInfo = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(str.Substring(AUTHORIZATION.Length, str.Length - AUTHORIZATION.Length)));
                    if (!String.IsNullOrEmpty(decodeUserInfo))
                    {
                        // Only the first two ':'-separated parts are compared, so a password that
                        // itself contains ':' is compared only up to that character.
                        String[] userInfo = Regex.Split(decodeUserInfo, ":");

                        bool userMatches = FixedTimeEquals(userInfo[0], SettingsReader.SrvSettings.HttpUserName);
                        bool passwordMatches = FixedTimeEquals(userInfo[1], AES.DecryptPasswordString(SettingsReader.SrvSettings.HttpUserPassword));
                        // The non-short-circuit '&' makes both comparisons run, so the time taken
                        // does not show which one failed.
                        if (userMatches & passwordMatches)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares byte by byte without stopping at the first difference; the work depends on the
        /// length of _a, not on where the strings differ.
        /// </summary>
        private static bool FixedTimeEquals(String _a, String _b)
        {
            if (_a == null || _b == null)
            {
                return _a == _b;
            }
            byte[] x = System.Text.Encoding.UTF8.GetBytes(_a);
            byte[] y = System.Text.Encoding.UTF8.GetBytes(_b);
            // Any length difference alone makes diff nonzero, for example 3 ^ 4 = 7.
            int diff = x.Length ^ y.Length;
            for (int i = 0; i < x.Length; i++)
            {
                // When y is shorter, its index wraps with modulo so the loop never reads past y;
                // the length term already forces a mismatch in that case.
                diff |= x[i] ^ (y.Length > 0 ? y[i % y.Length] : 0);
            }
            return diff == 0;
        }

        /// <summary>
        /// Splits the text after the first '?' on '&amp;' and '=', for example
        /// "?command=ChangeDetectProg&amp;number=3" gives command and number; names are
        /// case-insensitive in NameValueCollection.
        /// </summary>
        private static NameValueCollection ParseQueryParameter(String _s)
        {
            NameValueCollection lst = new NameValueCollection();
            int idx = _s.IndexOf('?');

            // Without a '?', idx is -1 and the whole string is parsed as the query.
            if (idx + 1 < _s.Length)
            {
                _s = _s.Substring(idx + 1);
                String[] cmdList = Regex.Split(_s, "&");
                foreach (String str in cmdList)
                {
                    String[] opt = Regex.Split(str, "=");
                    if (opt == null || opt.Length == 0 || String.IsNullOrWhiteSpace(opt[0]))
                    {
                        continue;
                    }
                    String key = opt[0].Trim();
                    String value = (opt.Length > 1 && opt[1] != null) ? opt[1].Trim() : String.Empty;
                    // Just keep the first occurance...
                    if (String.IsNullOrEmpty(lst[key]))
                    {
                        // A later duplicate key is added only while the stored value is still
                        // empty, so the first non-empty value wins.
                        lst.Add(key, value);
                    }
                }
            }
            return lst;
        }

        // This method tries to implement 'server push' option via multipart messages.
        // It verifies periodically, if a new video frame appeared in the fifo and sends the
        // frame in multipart format back to the clients.
        private void WorkerThreadMethod()
        {
            try
            {
                // WaitAny returns the index of the signaled handle, so 0 means stop and 1 means a
                // new frame.
                WaitHandle[] waitHandles = { stopEvent, txFifo.NewFrameEvent };
                // The parts carry no charset, so a frame is read in the encoding its XML declaration
                // names, which SvgConverter writes as ISO-8859-1.
                Encoding encoder = Encoding.GetEncoding("ISO-8859-1");
                byte[] buff = new byte[1];

                // Returns before enabling the fifo when a stop is already pending; the finally
                // block still closes the session.
                if (stopEvent.WaitOne(0))
                {
                    return;
                }

                // The fifo drops frames until this call, so the stream starts with frames that
                // arrive after the multipart header.
                txFifo.EnableBuffer(true);
                int evtIdx;

                do
                {
                    // Two seconds without a frame returns WaitTimeout, which sends a fail frame
                    // instead.
                    evtIdx = WaitHandle.WaitAny(waitHandles, 2000);
                    if (evtIdx == 1)     // NewFrameEvent
                    {
                        // Now check, if we can get a valid frame...
                        while (true)
                        {
                            // NewFrameEvent auto-resets after one wake-up even when several frames
                            // were queued, so the loop drains until DequeueFrame returns null.
                            String frame = txFifo.DequeueFrame();
                            if (frame == null)
                            {
                                break;
                            }
                            SendMultiPartData (encoder, frame, ref buff);
                        }
                    }
                    else if (evtIdx == WaitHandle.WaitTimeout)     // We need to observe Http Streamer timeout. If no data received within 2 seconds, "unknown status" icon is send to the client.
                    {
                        // Keeps the client's picture showing the fail state and uncovers a dead
                        // connection through the write.
                        SendMultiPartData(encoder, GetCurrentVideoFailFrame(), ref buff);
                    }
                } while (evtIdx != 0);  // 0... stopEvent

                return;
            }
            catch (Exception e)
            {
                try
                {
                    if (stopEvent.WaitOne(0))
                    {
                        return; // OK, the current client connection won't be used any more - no need to log error messages...
                    }
                }
                catch { }

                if (IsGracefullTcpShutdown(e))
                {
                    return;
                }

                if (LogSocketException(e, "Worker thread - Send data to http client failed. Session will be closed now!"))
                {
                    return;
                }

                PrtServer.WriteErr("{0} - Worker thread - Unexpected exception detected. Session will be closed now!\r\nError: {1}", logId, e.ToString());
            }
            finally
            {
                ShutDown(true);
            }
        }

        /// <summary>
        /// Builds the part header and frame in one reusable buffer and sends them in one Write;
        /// _buff is passed by ref so a grown buffer is kept for later frames.
        /// </summary>
        private void SendMultiPartData(Encoding _encoder, String _frame, ref byte[] _buff)
        {
            int msgLng = _encoder.GetByteCount(_frame);
            // The part header is assumed to fit in the extra 1024 bytes; Content-Length counts
            // only the frame bytes.
            int buffLng = (1024 + msgLng); // More then 1k for protocol header data

            if (_buff.Length < buffLng)
            {
                // Rounds the size up to the next kB: a 3000-byte frame needs 4024 bytes and gets a
                // 4096-byte buffer.
                buffLng = ((1 + buffLng / 1024) * 1024);
                _buff = new byte[buffLng];
            }

            // Each part starts with CRLF and the boundary declared in the multipart header.
            String buffStr = String.Format("\r\n--myboundary\r\nContent-Type: image/svg+xml\r\nContent-Length: {0}\r\n\r\n", msgLng);
            int idx = _encoder.GetBytes(buffStr, 0, buffStr.Length, _buff, 0);
            idx += _encoder.GetBytes(_frame, 0, _frame.Length, _buff, idx);

            stream.Write(_buff, 0, idx);
        }

        /// <summary>
        /// Fills the server's fail template with the current time as {0} and the milliseconds as
        /// {1}; with no template a bare CRLF is returned.
        /// </summary>
        private String GetCurrentVideoFailFrame()
        {
            String frame = server.GetCurrentDataFailFrame();
            if (String.IsNullOrWhiteSpace(frame))
            {
                return "\r\n";
            }
            return String.Format(frame, DateTime.Now, DateTime.Now.Millisecond);
        }

        /// <summary>
        /// _workerThreadCall is true only from the worker's finally, where joining the worker would
        /// wait on its own thread.
        /// </summary>
        private void ShutDown(bool _workerThreadCall)
        {
            Thread wkThread = null;
            ManualResetEvent stop = null;
            bool streamWasOpen = false;

            lock (interfaceLock)
            {
                // Set first, so the request handling, the overload notice and the error logging
                // stop at once; repeated calls are possible and each step checks for null.
                shutDown = true;

                if (txFifo != null)
                {
                    // Disabling empties the queue and resets the event, so no stale frames reach
                    // another wait.
                    txFifo.EnableBuffer(false);
                }

                if (client != null)
                {
                    try
                    {
                        // Closing the socket makes a blocking Read or Write in another thread
                        // throw, which is what releases the worker or WaitForRequest.
                        client.Client.Close();
                    }
                    catch
                    { }

                    try
                    {
                        client.Close();
                    }
                    catch
                    { }

                    client = null;
                    PrtServer.WriteInfo("{0} - Connection closed.", logId);
                }

                // Taking this lock waits for a request in progress, so the workerThread reference
                // it sets is seen.
                lock (syncRequestLock)
                {
                    if (!_workerThreadCall)
                    {
                        // Postpone the "join" call to the end of the method to avoid a dead-lock situation!
                        wkThread = workerThread;
                        stop = stopEvent;
                    }

                    workerThread = null;
                }
            }

            // Wait for thread termination (without lock to prevent dead locks!)
            try
            {
                if (wkThread != null)
                {
                    // Ten seconds are allowed after the socket is closed; after that the thread is
                    // aborted and joined with no time limit.
                    if (!wkThread.Join(10000))
                    {
                        PrtServer.WriteCritical("{0} - Worker thread doesn't respond to shutdown request during 10 seconds (stop event is {1}). Aborting worker thread now!", logId, (stop != null) ? "valid" : "null");
                        wkThread.Abort();
                        wkThread.Join();
                    }
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteCritical("{0} - Abort worker thread failed. Error: {1}", logId, e.ToString());
            }

            lock (interfaceLock)
            {
                // Release stream object...
                streamWasOpen = stream != null;
                try
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
                catch
                { }

                // Unregister session...
                try
                {
                    if (server != null)
                    {
                        // The server removes this session from its list; after this call the
                        // session no longer receives frames through the server.
                        server.UnregisterSession(this);
                    }
                }
                catch
                { }

                stream = null;

                stopEvent = null;
                server = null;

                if (txFifo != null)
                {
                    txFifo.ShutDown();
                }
            }

            // Logged outside the lock, and only for the call that actually closed an open stream.
            if (streamWasOpen && ServiceCmds.printRxHttpCommands)
            {
                PrtServer.WriteInfo("{0} - Session closed.", logId);
            }
        }

        /// <summary>
        /// Returns true when it logged a SocketException found directly or as the inner exception,
        /// so callers write the generic error only in the other case.
        /// </summary>
        private bool LogSocketException(Exception _e, String _msg)
        {
            if (_e == null || _msg == null)
            {
                return false;
            }

            SocketException se = _e as SocketException;
            if (se == null)
            {
                se = _e.InnerException as SocketException;
            }

            if (se == null)
            {
                return false;
            }

            PrtServer.WriteErr("{0} - {1}\r\nError (WSA code: {2}): {3}", logId, _msg, se.ErrorCode, _e.Message);
            return true;
        }

        /// <summary>
        /// Applies Windows keep-alive settings: probing starts after an idle time, then probes
        /// follow at a fixed interval, so a dead peer is detected after about the given total time.
        /// </summary>
        private static void SetTcpKeepAlive(Socket _socket, int _keepAliveTimeoutMilliseconds)
        {
            // Min. 2 sec timeout
            _keepAliveTimeoutMilliseconds = Math.Max(_keepAliveTimeoutMilliseconds, 2000);

            // With WSAIoctl we control timeout of the keep-alive connection on layer 4 (TCP).
            // Timeout values must be calculated: Min. 1 sec retransmission interval and 10 retransmission cycles.

            int tcpRetranmissonTimeout = Math.Max(Math.Min(50000, (_keepAliveTimeoutMilliseconds - 1000)) / 10, 1000);
            // For 180000 ms the interval is max(min(50000, 179000) / 10, 1000) = 5000 and the idle
            // time is 180000 - 50000 = 130000.
            int firstRetransmissionTimeout = Math.Max(_keepAliveTimeoutMilliseconds - (tcpRetranmissonTimeout * 10), 1000);

            int in_len = 3 * sizeof(uint);
            // Layout of the keep-alive control structure: on/off flag, idle time and interval,
            // each as a 32-bit value in milliseconds.
            uint[] inValue = new uint[] { 1, (uint)firstRetransmissionTimeout, (uint)tcpRetranmissonTimeout };
            byte[] inBytes = new byte[in_len];
            Buffer.BlockCopy(inValue, 0, inBytes, 0, in_len);

            _socket.IOControl(IOControlCode.KeepAliveValues, inBytes, null);
        }

        /// <summary>
        /// True for an IOException that wraps a SocketException with ConnectionAborted, which comes
        /// up when the local socket is closed during a read or write.
        /// </summary>
        private static bool IsGracefullTcpShutdown(Exception _e)
        {
            return (_e is IOException && _e.InnerException is SocketException && (_e.InnerException as SocketException).ErrorCode == (int)SocketError.ConnectionAborted);
        }

        /// <summary>
        /// Maps the QuitAlert_ command names to alert type values; unknown names return 0, which
        /// callers take as unsupported.
        /// </summary>
        public static int ConvertToAlertType(String alertStr)
        {
            switch (alertStr)
            {
                case "QuitAlert_Detection": return (int)AlertType.AlertTypeDetection;
                case "QuitAlert_TestAlert": return (int)AlertType.AlertTypeTestAlert;
                case "QuitAlert_VideoFail": return (int)AlertType.AlertTypeVideoFail;
                case "QuitAlert_VideoAlert": return (int)AlertType.AlertTypeVideoAlert;
                case "QuitAlert_Technic": return (int)AlertType.AlertTypeTechnic;
                case "QuitAlert_Sabotage": return (int)AlertType.AlertTypeSabotage;
                case "QuitAlert_DataFail": return (int)AlertType.AlertTypeDataFail;
                case "QuitAlert_ControlDisp": return (int)AlertType.AlertTypeControlDisp;
                case "QuitAlert_ItemRemoved": return (int)AlertType.AlertTypeItemRemoved;
                case "QuitAlert_ItemLeft": return (int)AlertType.AlertTypeItemLeft;
                case "QuitAlert_Fire": return (int)AlertType.AlertTypeFire;
                case "QuitAlert_Smoke": return (int)AlertType.AlertTypeSmoke;
                case "QuitAlert_EmergencyLane": return (int)AlertType.AlertEmergencyLane;
                case "QuitAlert_PreFire": return (int)AlertType.PreAlertTypeFire;
                case "QuitAlert_PreSmoke": return (int)AlertType.PreAlertTypeSmoke;
                case "QuitAlert_3DZoneDetection": return (int)AlertType.AlertType3DZoneDetection;
                case "QuitAlert_Car": return (int)AlertType.AlertTypeCar;
                case "QuitAlert_Loitering": return (int)AlertType.AlertTypeLoitering;
                case "QuitAlert_Reserve4": return (int)AlertType.AlertReserve4;
                case "QuitAlert_Reserve5": return (int)AlertType.AlertReserve5;
                default: break;
            }
            return 0;
        }
    }
}
