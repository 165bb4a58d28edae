/*
 * Listens on one port and accepts a single TCP client that the optional address filter does not
 * reject. It optionally runs a TLS handshake as server, then exchanges XmlCommand objects
 * serialized with BinaryFormatter. Start opens the listener and begins an asynchronous accept;
 * OnConnection takes the first acceptable client, stops the listener, sets the shared connected
 * flag, and starts the receive thread and the base class's send thread. DeserializingThread
 * reports commands, version problems and disconnects as events until connected is cleared, either
 * by itself or by Send. Dispose aborts the receive thread and closes the client and the listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace GARVAREN.VM.Messaging
{
    //
    // XML Server based on BinaryFormatter
    //
    public class XmlServerConnection : XmlConnection, IDisposable
    {
        public readonly IPAddress ServerIP;
        /// <summary>
        /// ServerIP stays null when no bind address is given; ServerPort is never zero.
        /// </summary>
        public readonly UInt16 ServerPort;

        /// <summary>
        /// Exists from Start until a client is taken, when OnConnection stops it, or until Dispose
        /// runs.
        /// </summary>
        private TcpListener tcpServer = null;
        /// <summary>
        /// Optional; when it is null, every client address is accepted.
        /// </summary>
        private IIPAddressFilter blackListFilter = null;
        /// <summary>
        /// Keeps the raw bind address text; Start tests this, not ServerIP, to choose between the
        /// any-address listener and a specific interface.
        /// </summary>
        private string serverIP = null;

        public XmlServerConnection(string bindAddress, UInt16 serverPort, bool sslConnection, SslProtocols sslProtocols, bool acceptSelfSignedCertificate, string certificateName, UInt32 connectionUID, IIPAddressFilter blackListFilter = null)
            : base(connectionUID, sslConnection, sslProtocols, acceptSelfSignedCertificate)
        {
            // Only the port is validated; a blank bind address is allowed and makes Start listen
            // on all interfaces.
            if (serverPort == 0) { throw new ArgumentException("Server Port is invalid !!!"); }

            serverIP = bindAddress;
            // The base class's FindBindNicAddress turns the bind address into the interface
            // address that Start binds to.
            if (!String.IsNullOrWhiteSpace(bindAddress)) { this.ServerIP = FindBindNicAddress(bindAddress); }
            this.ServerPort = serverPort;

            // Only SSL servers load a certificate, by name; the handshake in OnConnection presents
            // this.certificate.
            if (SslConnection) { LoadCertificate(certificateName); }

            this.blackListFilter = blackListFilter;
        }

        // Server starts listening and accepting connections
        // Connection can only be established once after Start()
        public void Start()
        {
            // connected stays false until a client has passed the handshake, so Start is refused
            // only while a connection is live.
            lock (interfaceLock)
            {
                if (!connected)
                {
                    try
                    {
                        // Check if we listen on a specific interface
                        if (String.IsNullOrWhiteSpace(serverIP))
                        {
                            // IPv6Any with IPv6Only turned off lets one socket accept IPv6 and
                            // IPv4 clients; IPv4 clients then appear as IPv4-mapped IPv6
                            // addresses, which OnConnection converts back.
                            tcpServer = new TcpListener(IPAddress.IPv6Any, ServerPort);
                            tcpServer.Server.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, false); // Dual-mode: Will also accept IPv4...
                        }
                        else
                        {
                            tcpServer = new TcpListener(this.ServerIP, ServerPort);
                        }
                        tcpServer.Start();

                        FireConnectionEvent(XmlConnectionEvent.Started, "Waiting for connnection...");
                        // One accept is pending at a time; OnConnection starts another one only
                        // after rejecting a client.
                        tcpServer.BeginAcceptTcpClient(new AsyncCallback(this.OnConnection), null);
                    }
                    catch (Exception ex)
                    {
                        // Listener failures, such as a port already in use, surface to the caller
                        // as ServerStartFailed.
                        FireDebugMessage("Server start failed! Port: {0} / Exception: {1}", ServerPort, ex.Message);
                        throw new XmlConnectionException(XmlConnectionExceptionType.ServerStartFailed, ex.Message, ConnectionUID);
                    }
                }
                else
                {
                    FireDebugMessage("Server already started! Port: {0}", ServerPort);
                }
            }
        }

        public override void Send(Commands.XmlCommand command)
        {
            try
            {
                // Any send failure is treated as a lost client: connected is cleared and
                // Disconnected fires before the wrapped exception is thrown.
                base.Send(command);
            }
            catch (Exception ex)
            {
                connected = false;
                FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected.\r\n");
                FireDebugMessage("Send failed! Command: {0} / Exception: {1}", command.ID, ex.Message);
                throw new XmlConnectionException(XmlConnectionExceptionType.SendFailed, ex.Message, ConnectionUID);
            }
        }

        // Accept connections and start client receive thread();
        private void OnConnection(IAsyncResult ar)
        {
            try
            {
                // After Dispose has stopped the listener, this throws, and the catch below reports
                // it as an Error event.
                TcpClient newClient = tcpServer.EndAcceptTcpClient(ar);

                // Get client IP Address
                IPEndPoint clientEndpoint = newClient.Client.RemoteEndPoint as IPEndPoint;
                IPAddress clientIP = clientEndpoint.Address; 
                if (clientEndpoint.Address.IsIPv4MappedToIPv6)
                {
                    clientIP = clientEndpoint.Address.MapToIPv4();
                }

                // Check for blacklisted IP address
                if (blackListFilter != null)
                {
                    if (blackListFilter.Contains(clientIP))
                    {
                        try { newClient.Close(); } catch { }
                        // A rejected client is closed without any event, and a new accept is
                        // started so the server keeps waiting.
                        tcpServer.BeginAcceptTcpClient(new AsyncCallback(this.OnConnection), null);
                        return;
                    }
                }

                // Use this client, close listener
                tcpClient = newClient;
                // Stopping the listener makes this a one-client server; no new clients are
                // accepted until Start is called again.
                tcpServer.Stop();

                // Apply options after connection was established
                tcpClient.LingerState = new LingerOption(true, 60);
                tcpClient.NoDelay = true;

                // SSL Connection
                if (SslConnection)
                {
                    sslStream = new System.Net.Security.SslStream(tcpClient.GetStream(), false);
                    // The server presents its certificate, requires no client certificate and
                    // checks revocation; a failed handshake throws into the catch below with
                    // connected still false.
                    sslStream.AuthenticateAsServer(this.certificate, false, SslProtocols, true);
                }

                // Everything connect... (after the handshake: a failed one leaves Start() free to listen again)
                connected = true;

                // Has to be created after SSL connect...
                string IPString = (clientIP.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? String.Format("[{0}]:{1}", clientIP.ToString(), clientEndpoint.Port) : String.Format("{0}:{1}", clientIP.ToString(), clientEndpoint.Port));
                FireConnectionEvent(XmlConnectionEvent.Connected, "Client \"" + IPString + "\" connected to server.", null, -1, clientIP.ToString());

                //////////////////////////////////////////////////////////////////////////////////////////
                // Start receiving now...
                tcpThread = new Thread(this.DeserializingThread);
                tcpThread.IsBackground = true;
                tcpThread.Name = "DeserializingThread";
                tcpThread.Start();

                // The send thread starts last, once the link and the receive side are ready.
                StartSendThread();
            }
            catch (Exception ex)
            {
                // Accept errors and handshake failures only raise events here; nothing is rethrown
                // from the callback thread.
                FireConnectionEvent(XmlConnectionEvent.Error, ex.Message + "\r\n" + ex);
                FireDebugMessage("OnConnection() failed! Exception: {0}", ex.Message);
            }
        }

        private void DeserializingThread(object param)
        {
            try
            {
                // The fields are copied once, so a Dispose that clears them does not affect the
                // running loop.
                TcpClient localCopy = tcpClient;

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Commands.XmlCommandBinder() };

                bool localSslConnection = this.SslConnection;
                System.Net.Security.SslStream localSslStream = this.sslStream;
                // Runs until connected is cleared, handing each command to MessageReceived
                // handlers on this thread before the next read.
                while (connected)
                {
                    #region Using...
                    try
                    {
                        Commands.XmlCommand command;
                        if (localSslConnection) 
                        {
                            command = binFormatter.Deserialize(localSslStream) as Commands.XmlCommand;
                        } 
                        else 
                        {
                            // The network stream is fetched on each pass; once the client is
                            // closed this throws, and the general handler turns that into a
                            // disconnect.
                            NetworkStream networkStream = localCopy.GetStream();
                            command = binFormatter.Deserialize(networkStream) as Commands.XmlCommand;
                        }

                        FireConnectionEvent(XmlConnectionEvent.MessageReceived, "Received: " + command.ID.ToString(), command);
                    }
                    catch (ArgumentException)
                    {
                        // Argument and format errors count as a client version mismatch: the
                        // formatter is replaced and reading continues.
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Commands.XmlCommandBinder() }; // Reset this... Messed up...
                        FireConnectionEvent(XmlConnectionEvent.InvalidVersion, "Client version mismatch - ArgumentException.\r\n");
                    }
                    catch (FormatException)
                    {
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Commands.XmlCommandBinder() }; // Reset this... Messed up...
                        FireConnectionEvent(XmlConnectionEvent.InvalidVersion, "Client version mismatch - FormatException.\r\n");
                    }
                    catch (System.Runtime.Serialization.SerializationException)
                    {
                        // Serialization, IO and XML errors end the loop as a disconnect, with
                        // connected cleared first.
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - SerializationException.\r\n");
                        break;
                    }
                    catch (System.IO.IOException)
                    {
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - IOException.\r\n");
                        break;
                    }
                    catch (System.Xml.XmlException)
                    {
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - XmlException.\r\n");
                        break;
                    }
                    catch (ThreadAbortException)
                    {
                        // An abort from Dispose; the runtime raises it again after this block, so
                        // handler (2) also logs it.
                        FireDebugMessage("DeserializingThread() ThreadAbortException (1)");
                        return;
                    }
 
                    catch (Exception ex)
                    {
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Error, ex.Message + "\r\n" + ex);
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected.\r\n");
                        break;
                    }
                    #endregion
                }
            }
            catch (ThreadAbortException)
            {
                FireDebugMessage("DeserializingThread() ThreadAbortException (2)");
            }
            catch (Exception ex)
            {
                FireDebugMessage("DeserializingThread() Exception: {0}", ex.Message);
            }
        }

        public override void Dispose()
        {
            // The base is disposed first, then the thread, stream, socket, client and listener,
            // each in its own try so one failure does not stop the rest.
            base.Dispose();

            try
            {
                if (tcpThread != null)
                {
                    // Aborting is skipped when Dispose runs on the receive thread itself, for
                    // example from one of its event handlers.
                    if (tcpThread != Thread.CurrentThread)
                    {
                        tcpThread.Abort();
                    }
                    tcpThread = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose() tcpThread.Abort() failed!");
            }

            // Errors from closing an unconnected or already closed stream or socket are expected
            // and ignored.
            try { if (tcpClient != null) { tcpClient.GetStream().Close(); } }
            catch { } // Not an exception...

            try { if (tcpClient != null) { tcpClient.Client.Close(); } }
            catch { } // Not an exception...
 
            try 
            {
                if (tcpClient != null)
                {
                    tcpClient.Close();
                    tcpClient = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose() tcpClient.Close() failed!");
            }

            try
            {
                if (tcpServer != null)
                {
                    // Stops a listener still waiting for a client; its pending accept then ends in
                    // OnConnection's error path.
                    tcpServer.Stop();
                    tcpServer = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose() tcpServer.Stop() failed!");
            }
        }
    }
}
