/*
 * Sends notification strings to a remote host from a background thread. Callers wrap each string
 * with its target and type in a TCPSendMessage, put it on a synchronized queue and set event 1.
 * The worker waits on both events, ends when event 0 is set, and otherwise drains the whole queue.
 * SVG messages go out as raw ASCII on a new connection that is closed after the write. MAD
 * messages are sent as an HTTP POST of XML on a new socket, and the reply is parsed into a status
 * text. Failures are logged and the loop moves on to the next message.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Immutable record of one queued send: the text, target host, port, and the type that picks
    /// the send method.
    /// </summary>
    public class TCPSendMessage
    {
        private string messageString;
        private string ip;
        private int port;
        private TCPMessageType type;

        public string MessageString
        {
            get { return messageString; }
        }

        public string IP
        {
            get { return ip; }
        }

        public int Port
        {
            get { return port; }
        }

        public TCPMessageType Type
        {
            get { return type; }
        }

        public TCPSendMessage(string messageString, string ip, int port, TCPMessageType type)
        {
            this.messageString = messageString;
            this.ip = ip;
            this.port = port;
            this.type = type;
        }
    }

    public class TCPSender
    {
        /// <summary>
        /// Wrapped with Queue.Synchronized so callers can enqueue from any thread while the worker
        /// dequeues.
        /// </summary>
        private Queue msgQueueTcpSends;
        private Thread tcpSendThread;
        /// <summary>
        /// Index 0 ends the worker thread; index 1 reports newly queued messages.
        /// </summary>
        private AutoResetEvent[] eventsTcpSendArr;

        /// <summary>
        /// True only after the queue, events and thread have all been set up; stays false if setup
        /// threw.
        /// </summary>
        public bool Initialized { get; private set; }

        public TCPSender(string log)
        {
            InitTcpSender(log);
        }

        public void SendMessageString(string messageString, TCPMessageType type)
        {
            // The target is read from settings at enqueue time, so a queued message keeps the
            // address that was current when it was queued.
            string ip = SettingsReader.SrvSettings.TriggerRemoteAddress;
            int port = SettingsReader.SrvSettings.TriggerRemotePort;
            SaveNewTcpSendCommand(messageString, ip, port, type);
        }

        public void SaveNewTcpSendCommand(string messageString, string ip, int port, TCPMessageType type)
        {
            TCPSendMessage commandToSave = new TCPSendMessage(messageString, ip, port, type);
            msgQueueTcpSends.Enqueue(commandToSave);
            // An AutoResetEvent merges several Set calls made before the worker wakes into one
            // wake-up. This is why the worker empties the whole queue each time rather than taking
            // one item.
            eventsTcpSendArr[1].Set();
        }

        private void InitTcpSender(string log)
        {
            Initialized = false;
            try
            {
                if (ServiceCmds.printTxTcpServerCommands)
                {
                    PrtServer.WriteInfo(log);
                }

                Queue t = new Queue();
                msgQueueTcpSends = Queue.Synchronized(t);

                int x;
                int eventCount = 2;
                eventsTcpSendArr = new AutoResetEvent[eventCount];
                for (x = 0; x < eventCount; x++)
                {
                    eventsTcpSendArr[x] = new AutoResetEvent(false);
                }

                // A background thread, so it does not keep the process alive at exit.
                tcpSendThread = new Thread(TcpSendThread);
                tcpSendThread.IsBackground = true;
                tcpSendThread.Start();
                Initialized = true;
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("TCPSender.InitTcpSender: exception: {0}", e.Message);
            }
        }

        private void TcpSendThread()
        {
            TCPSendMessage cmd;

            while (true)
            {
                try
                {
                    // WaitAny returns the lowest index among signalled events, so a stop request
                    // on event 0 wins over pending sends.
                    if (WaitHandle.WaitAny(eventsTcpSendArr) == 0)
                    {
                        break;
                    }

                    while (true)
                    {
                        try
                        {
                            // Count is checked first because Dequeue on an empty Queue throws
                            // InvalidOperationException; the catch below handles that case if it
                            // still occurs.
                            if (msgQueueTcpSends.Count == 0)
                            {
                                break;
                            }
                            cmd = (TCPSendMessage)msgQueueTcpSends.Dequeue();
                        }
                        catch (InvalidOperationException)
                        {
                            PrtServer.WriteErr("TcpSendThread: Dequeue InvalidOperationException");
                            break;
                        }

                        // Messages of any other type are dequeued and dropped.
                        if (cmd.Type == TCPMessageType.SVG)
                        {
                            SendMessageOverTcp(cmd.MessageString, cmd.IP, cmd.Port);
                        }
                        else if (cmd.Type == TCPMessageType.MAD)
                        {
                            SendXmlWithSocket(cmd.MessageString, cmd.IP, cmd.Port);
                        }
                    }
                }
                catch (Exception e)
                {
                    PrtServer.WriteErr("TCPSender..TcpSendThread: exception: {0}", e.Message);
                }
            }
        }

        private void SendMessageOverTcp(string messageString, string ip, int port)
        {
            TcpClient TcpClnt = null;
            Stream Stm = null;
            // ASCII encoding turns any non-ASCII character into a question mark.
            byte[] Sbuffer = Encoding.ASCII.GetBytes(messageString);

            try
            {
                // This constructor resolves the host and connects synchronously; a refused or
                // unreachable target surfaces as a SocketException and is logged as a warning.
                TcpClnt = new TcpClient(ip, port);
                if (TcpClnt.Connected)
                {
                    Stm = TcpClnt.GetStream();
                    if (Stm.CanWrite)
                    {
                        Stm.Write(Sbuffer, 0, Sbuffer.Length);

                        if (ServiceCmds.printTxTcpServerCommands)
                        {
                            PrtServer.WriteInfo("Send message over tcp to: {0}:{1} request: {2}", ip, port, messageString);
                        }

                        Stm.Close();
                    }
                }
            }
            catch (SocketException)
            {
                PrtServer.WriteWarn("SendMessageOverTcp: Failed to connect with {0}:{1}", ip, port);
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("TCPSender.SendMessageOverTcp: exception: {0}", e.Message);
            }
            finally
            {
                if (Stm != null)
                {
                    Stm.Close();
                }
                if (TcpClnt != null)
                {
                    TcpClnt.Close();
                }
            }
        }

        /// <summary>
        /// Returns a text describing the outcome, but TcpSendThread discards it. Only the parsed
        /// reply is logged, and only when printTxTcpServerCommands is on; the early error returns
        /// are not logged.
        /// </summary>
        private string SendXmlWithSocket(string xmlMessage, string hostname, int port)
        {
            //----------------- Buffer to receive answer
            byte[] receivebuffer = new byte[1024];
            int bytesReceived;
            //------------------------------------------

            string crlf = "\r\n\r\n";

            // ConnectSocket resolves the host outside its own try block, so a DNS failure
            // propagates to the worker loop's catch. A null socket means no resolved address
            // accepted the connection.
            using (Socket socket = ConnectSocket(hostname, port))
            {
                if (socket == null)
                    return "Unable to contact server " + hostname + ", " + port;
                // Send and receive each give up after 10 seconds with a SocketException, which is
                // turned into an error string below.
                socket.SendTimeout = 10000;
                socket.ReceiveTimeout = 10000;
                // Content-Length counts UTF-8 bytes, matching the encoding used for the send; the
                // blank line from crlf ends the headers before the XML body.
                string httpmsg = "POST / HTTP/1.1\r\n"
                                 + "Content-Type: text/xml\r\n"
                                 + string.Concat("Content-Length: ", Encoding.UTF8.GetByteCount(xmlMessage), "\r\n")
                                 + "Connection: Keep-Alive" + crlf + xmlMessage;

                try
                {
                    bytesReceived = socket.Send(System.Text.Encoding.UTF8.GetBytes(httpmsg));
                }
                catch (SocketException ex)
                {
                    string sockerr = string.Format("SocketException ({0}): {1}", ex.SocketErrorCode, ex.Message);
                    if (ex.InnerException != null)
                        sockerr += Environment.NewLine + "InnerException: " + ex.InnerException.Message;
                    return "Error sending analytics event to event server: " + sockerr;
                }

                try
                {
                    // Only this one Receive call of at most 1024 bytes is parsed; anything the
                    // server sends after it is not read.
                    bytesReceived = socket.Receive(receivebuffer);

                }
                catch (SocketException ex)
                {
                    string sockerr = string.Format("SocketException ({0}): {1}", ex.SocketErrorCode, ex.Message);
                    if (ex.InnerException != null)
                        sockerr += Environment.NewLine + "InnerException: " + ex.InnerException.Message;
                    return "Error receiving reply from event server: " + sockerr;
                }
            }

            //---------------------------------------------
            // Decode the buffer and print out result code
            //---------------------------------------------
            string reply = Encoding.UTF8.GetString(receivebuffer, 0, bytesReceived);

            // The status line must start the reply, while Multiline lets Content-Length match at
            // the start of any line. Example: HTTP/1.1 200 OK, then Content-Length: 2, a blank
            // line and OK gives code 200, length 2 and body OK.
            Match httpmatch = Regex.Match(reply, "^HTTP/(?<version>[\\d\\.]+) (?<code>\\d+) (?<message>[\\w\\s]+)\\r\\n");
            Match lengthmatch = Regex.Match(reply, "^Content-Length: (?<length>\\d+)\\r\\n", RegexOptions.Multiline);

            int index = reply.IndexOf(crlf);
            if (!httpmatch.Success || !lengthmatch.Success || index == -1)
            {
                return "Unknown response: " + reply;
            }

            int len = int.Parse(lengthmatch.Groups["length"].Value);
            int code = int.Parse(httpmatch.Groups["code"].Value);
            string message = httpmatch.Groups["message"].Value;
            // The body starts right after the first blank line and is taken to be exactly
            // Content-Length characters long.
            string body = reply.Substring(index + crlf.Length, len);

            // The explanation is appended directly to the raw reply; codes other than 200, 403 and
            // 500 leave the reply unchanged.
            switch (code)
            {
                case 200:
                    if (body.Contains("Warning: Event message not known"))
                        reply += "The analytics event was received, but the message could not be matched with any definition (Analytics defined or plugin defined)";
                    else if (body.Contains("Warning: Device not known"))
                        reply += "The analytics event was received, but could not identify the source. No alarms can be matched";
                    else
                        reply += "The analytics event was successfully received";
                    break;
                case 403:
                    reply += "The sender is not on the list of allowed addresses";
                    break;
                case 500:
                    reply += "An internal error in the XProtect event server. See the event server log for more information";
                    break;
            }

            if (ServiceCmds.printTxTcpServerCommands)
            {
                PrtServer.WriteInfo("Socket receive: " + reply);
            }

            return reply;
        }

        private Socket ConnectSocket(string server, int port)
        {
            Socket s = null;
            IPHostEntry ipEntry = Dns.GetHostEntry(server);
            IPAddress[] addrList = ipEntry.AddressList;

            // Addresses are tried in the order DNS returned them; the first one that connects is
            // used and the rest are skipped.
            foreach (IPAddress ip in addrList)
            {
                IPEndPoint ipe = new IPEndPoint(ip, port);
                Socket tempSocket = new Socket(ipe.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    tempSocket.Connect(ipe);

                    if (tempSocket.Connected)
                    {
                        s = tempSocket;
                        break;
                    }
                }
                catch (SocketException)
                {
                    PrtServer.WriteWarn("ConnectSocket: Failed to connect with {0}:{1}", ip, port);
                }
                catch (Exception e)
                {
                    PrtServer.WriteErr("TCPSender.ConnectSocket: exception: {0}", e.Message);
                }
            }
            // Null when every address failed or the host resolved to none.
            return s;
        }
    }
}
