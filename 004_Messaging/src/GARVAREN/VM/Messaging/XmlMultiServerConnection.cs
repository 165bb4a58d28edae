/*
 * Runs a TCP server that accepts many clients on a plain port, a TLS port or both, and exchanges
 * XmlCommand objects with each one through BinaryFormatter. Each admitted socket is stored as a
 * ClientData in a slot list. The slot's position is the client index used by Send, CloseClient and
 * the fired events, and a freed slot is set to null and reused by the next client. Each client
 * gets a reader thread that deserializes incoming commands, a writer thread that drains a queue
 * filled by Send, and a timer that reports writes running past SendTimeout. Read and write
 * failures, and CloseClient, go through the private ClientDisconnected event to
 * OnClientDisconnected, which frees the slot and disposes the client. Start opens the listeners
 * after construction, and Dispose stops them and releases the clients.
 */
using GARVAREN.VM.Messaging.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Xml;
namespace GARVAREN.VM.Messaging
{
    public class XmlMultiServerConnection : XmlConnection, IDisposable
    {
        /// <summary>
        /// Holds one client's socket, its optional TLS stream, its outgoing queue, and the worker
        /// threads and timer that serve it; Dispose tears all of them down.
        /// </summary>
        private class ClientData : IDisposable
        {
            /// <summary>
            /// Set by the writer thread when a serialize call throws; Send checks it and turns it
            /// into a disconnect plus a SendFailed exception.
            /// </summary>
            private bool sendFailed;

            private TcpClient tcpClient;

            /// <summary>
            /// Chosen by the listener that accepted the socket; it decides whether the reader and
            /// writer use SslStream or the raw NetworkStream.
            /// </summary>
            private bool sslConnection;

            private SslStream sslStream;

            /// <summary>
            /// Auto-reset signal that Send sets after each enqueue and the writer thread waits on;
            /// several enqueues before one wake are still all written, because the writer loops
            /// until the queue is empty.
            /// </summary>
            private AutoResetEvent sendQueueEvent = new AutoResetEvent(initialState: false);

            /// <summary>
            /// Synchronized wrapper, because callers of Send enqueue on their own threads while the
            /// writer thread dequeues and, after a failed write, clears it.
            /// </summary>
            private Queue sendQueue = Queue.Synchronized(new Queue());

            private Thread deserializingThread;

            /// <summary>
            /// One-shot timer created disarmed in AddClient; the writer arms it for SendTimeout
            /// around each serialize call and disarms it afterwards.
            /// </summary>
            private Timer sendQueueTimer;

            private Thread sendQueueThread;

            public bool SendFailed
            {
                get
                {
                    return sendFailed;
                }
                set
                {
                    sendFailed = value;
                }
            }

            public TcpClient TcpClient => tcpClient;

            public bool SslConnection => sslConnection;

            public SslStream SslStream => sslStream;

            public Timer SendQueueTimer => sendQueueTimer;

            public AutoResetEvent SendQueueEvent => sendQueueEvent;

            public Queue SendQueue => sendQueue;

            /// <summary>
            /// When sslConnection is set, runs the server side of the TLS handshake synchronously,
            /// so an instance exists only after the handshake succeeded; a failed handshake throws
            /// out of this constructor and so out of AddClient.
            /// </summary>
            public ClientData(TcpClient tcpClient, bool sslConnection, SslProtocols sslProtocols, X509Certificate2 cert, Thread deserializingThread, Timer sendQueueTimer, Thread sendQueueThread)
            {
                this.tcpClient = tcpClient;
                this.sslConnection = sslConnection;
                if (sslConnection)
                {
                    // The handshake runs under the client list lock in the accept callback, so a
                    // client that never completes it is given up after SendTimeout.
                    this.tcpClient.ReceiveTimeout = SendTimeout;
                    sslStream = new SslStream(this.tcpClient.GetStream(), leaveInnerStreamOpen: false);
                    // Presents cert as the server certificate with the protocols handed in from
                    // the base, without asking the client for a certificate of its own.
                    sslStream.AuthenticateAsServer(cert, clientCertificateRequired: false, sslProtocols, checkCertificateRevocation: true);
                    // Reset to 0, meaning no timeout, so the reader thread's blocking reads can
                    // wait between commands; if SendTimeout stayed in place, an idle client would
                    // hit an IOException and be disconnected.
                    this.tcpClient.ReceiveTimeout = 0;
                }
                this.deserializingThread = deserializingThread;
                this.sendQueueTimer = sendQueueTimer;
                this.sendQueueThread = sendQueueThread;
            }

            /// <summary>
            /// Releases the threads first, then the streams, socket and timer, each step in its own
            /// try so one failure does not skip the rest; fields are nulled as they are released,
            /// so a repeated call skips what is already gone.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    if (deserializingThread != null)
                    {
                        // Dispose is reached from the client's own reader or writer thread through
                        // ClientDisconnected, and aborting the current thread would cut the rest
                        // of this cleanup short; that thread is only forgotten here and ends by
                        // its own break or return.
                        if (deserializingThread != Thread.CurrentThread)
                        {
                            deserializingThread.Abort();
                        }
                        deserializingThread = null;
                    }
                }
                catch
                {
                }
                try
                {
                    if (sendQueueThread != null)
                    {
                        if (sendQueueThread != Thread.CurrentThread)
                        {
                            sendQueueThread.Abort();
                        }
                        sendQueueThread = null;
                    }
                }
                catch
                {
                }
                try
                {
                    // The SslStream was created with leaveInnerStreamOpen false, so closing it
                    // also closes the inner network stream; the following steps then close the
                    // socket and the client directly.
                    if (sslStream != null)
                    {
                        sslStream.Close();
                        sslStream = null;
                    }
                }
                catch
                {
                }
                try
                {
                    if (tcpClient != null)
                    {
                        tcpClient.GetStream().Close();
                    }
                }
                catch
                {
                }
                try
                {
                    if (tcpClient != null)
                    {
                        tcpClient.Client.Close();
                    }
                }
                catch
                {
                }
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
                }
                try
                {
                    if (sendQueueTimer != null)
                    {
                        sendQueueTimer.Dispose();
                        sendQueueTimer = null;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Signature of the private ClientDisconnected event; the argument is the slot index of the
        /// client that went away.
        /// </summary>
        private delegate void ClientDisconnectedEventHandler(int clientIndex);

        private TcpListener tcpServer;

        private TcpListener sslServer;

        /// <summary>
        /// Resolved from bindAddress by FindBindNicAddress only when that string is not blank;
        /// otherwise it stays null and Start listens on all interfaces.
        /// </summary>
        public readonly IPAddress ServerIP;

        public readonly ushort ServerPort;

        public readonly ushort ServerPortEncrypted;

        /// <summary>
        /// Each constructor replaces this initial value with its maxTCPChannels argument; AddClient
        /// refuses a new client only when no freed slot exists and the list already holds this many
        /// entries.
        /// </summary>
        public readonly uint MaxTCPChannels = 64u;

        /// <summary>
        /// Slot list indexed by client index and guarded by tcpClientsLock. Slots are set to null
        /// instead of being removed, so the indexes held by other clients' threads and timers stay
        /// valid; when every slot is null the list is cleared.
        /// </summary>
        private List<ClientData> tcpClients = new List<ClientData>();

        /// <summary>
        /// Optional; when null no address is rejected by filtering, otherwise a listed address is
        /// closed right after accept without raising any event.
        /// </summary>
        private IIPAddressFilter blackListFilter;

        /// <summary>
        /// The raw bind string; Start tests this, not ServerIP, to choose between binding one
        /// address and the dual-stack any-address listener.
        /// </summary>
        private string serverIP;

        /// <summary>
        /// Only OnClientDisconnected subscribes, in the constructor, so raising this event and
        /// calling OnClientDisconnected directly run the same cleanup.
        /// </summary>
        private event ClientDisconnectedEventHandler ClientDisconnected;

        /// <summary>
        /// Plain-only server: it passes 0 as the encrypted port, SslProtocols.None and no
        /// certificate, so no TLS listener is opened and serverPort must be non-zero.
        /// </summary>
        public XmlMultiServerConnection(string serverIP, ushort serverPort, uint maxTCPChannels, uint connectionUID, IIPAddressFilter blackListFilter = null)
            : this(serverIP, serverPort, 0, maxTCPChannels, SslProtocols.None, acceptSelfSignedCertificate: false, null, connectionUID, blackListFilter)
        {
        }

        /// <summary>
        /// The base is told that TLS is in use when serverPortEncrypted is non-zero; either port
        /// may be 0 to skip that listener, but not both, which the first check enforces.
        /// </summary>
        public XmlMultiServerConnection(string bindAddress, ushort serverPort, ushort serverPortEncrypted, uint maxTCPChannels, SslProtocols sslProtocols, bool acceptSelfSignedCertificate, string certificateName, uint connectionUID, IIPAddressFilter blackListFilter = null)
            : base(connectionUID, serverPortEncrypted != 0, sslProtocols, acceptSelfSignedCertificate)
        {
            if (serverPort == 0 && serverPortEncrypted == 0)
            {
                throw new ArgumentException("Server Port OR Server Port Encrypted is invalid !!!");
            }
            serverIP = bindAddress;
            if (!string.IsNullOrWhiteSpace(bindAddress))
            {
                ServerIP = FindBindNicAddress(bindAddress);
            }
            ServerPort = serverPort;
            ServerPortEncrypted = serverPortEncrypted;
            MaxTCPChannels = maxTCPChannels;
            // The certificate is loaded here because AddClient hands base.certificate to each
            // ClientData for its TLS handshake.
            if (SslConnection)
            {
                LoadCertificate(certificateName);
            }
            this.blackListFilter = blackListFilter;
            ClientDisconnected += OnClientDisconnected;
        }

        /// <summary>
        /// Opens the configured listeners and queues the first asynchronous accept on each. A
        /// second call while a listener exists or a client is connected only logs a debug message.
        /// Any failure is rethrown as an XmlConnectionException of type ServerStartFailed.
        /// </summary>
        public void Start()
        {
            lock (interfaceLock)
            {
                if (!connected && tcpServer == null && sslServer == null)
                {
                    try
                    {
                        if (ServerPort != 0)
                        {
                            if (string.IsNullOrWhiteSpace(serverIP))
                            {
                                // With no bind address the listener uses the IPv6 any-address with
                                // IPv6Only turned off, so one socket accepts both IPv6 and IPv4
                                // clients; IPv4 peers then appear as IPv4-mapped addresses, which
                                // the accept callbacks convert back.
                                tcpServer = new TcpListener(IPAddress.IPv6Any, ServerPort);
                                tcpServer.Server.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, false);
                            }
                            else
                            {
                                tcpServer = new TcpListener(ServerIP, ServerPort);
                            }
                            tcpServer.Start();
                        }
                        if (ServerPortEncrypted != 0)
                        {
                            if (string.IsNullOrWhiteSpace(serverIP))
                            {
                                sslServer = new TcpListener(IPAddress.IPv6Any, ServerPortEncrypted);
                                sslServer.Server.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, false);
                            }
                            else
                            {
                                sslServer = new TcpListener(ServerIP, ServerPortEncrypted);
                            }
                            sslServer.Start();
                        }
                        // Started is raised before the accepts are queued, so within a run it
                        // precedes any Connected event.
                        FireConnectionEvent(XmlConnectionEvent.Started, "Waiting for connnection...", null);
                        if (ServerPort != 0)
                        {
                            tcpServer.BeginAcceptTcpClient(OnConnection, this);
                        }
                        if (ServerPortEncrypted != 0)
                        {
                            sslServer.BeginAcceptTcpClient(OnSslConnection, this);
                        }
                    }
                    catch (Exception ex)
                    {
                        FireDebugMessage("Server start failed! Port: {0} / Exception: {1}", ServerPort, ex.Message);
                        throw new XmlConnectionException(XmlConnectionExceptionType.ServerStartFailed, ex.Message, base.ConnectionUID);
                    }
                }
                else
                {
                    FireDebugMessage("Server already started! Port: {0}", ServerPort);
                }
            }
        }

        /// <summary>
        /// Queues command for the writer thread of the client in slot clientIndex and returns
        /// without waiting for the write. An empty or out-of-range slot is ignored. A client whose
        /// earlier write failed, or whose stream is not writable, is disconnected and an
        /// XmlConnectionException is thrown. The write's outcome arrives later as MessageSent,
        /// MessageNotSent or SendTimeout.
        /// </summary>
        public void Send(XmlCommand command, int clientIndex)
        {
            lock (interfaceLock)
            {
                ClientData clientDataFromIndex = GetClientDataFromIndex(clientIndex);
                if (clientDataFromIndex == null)
                {
                    return;
                }
                // The writer thread sets SendFailed when a write throws; the caller learns of it
                // on its next Send, which cleans up the client and throws.
                if (clientDataFromIndex.SendFailed)
                {
                    FireDebugMessage("Send() failed: {0} - cannot send command: {1} / client: {2}", clientDataFromIndex.SendFailed, command.ID, clientIndex);
                    OnClientDisconnected(clientIndex);
                    throw new XmlConnectionException(XmlConnectionExceptionType.SendFailed, "Send command failed!", base.ConnectionUID, clientIndex);
                }
                if (clientDataFromIndex.TcpClient != null)
                {
                    bool flag = false;
                    try
                    {
                        if (clientDataFromIndex.SslConnection)
                        {
                            // connected is cleared by RemoveClientDataFromIndex when the last slot
                            // is freed; writability is read from the same stream the writer thread
                            // will use.
                            flag = connected && clientDataFromIndex.SslStream.CanWrite;
                        }
                        else
                        {
                            flag = (connected && clientDataFromIndex.TcpClient.GetStream().CanWrite);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A throw while checking the stream disconnects the client and returns
                        // quietly, unlike the not-writable case below, which throws to the caller.
                        FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex.Message + "\r\n" + ex, null, clientIndex);
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected.\r\n", null, clientIndex);
                        this.ClientDisconnected(clientIndex);
                        return;
                    }
                    if (flag)
                    {
                        // The event is set after the enqueue, so the woken writer thread finds the
                        // command already in the queue.
                        clientDataFromIndex.SendQueue.Enqueue(command);
                        clientDataFromIndex.SendQueueEvent.Set();
                    }
                    else
                    {
                        FireDebugMessage("Send() no stream: {0} - cannot send command: {1} / client: {2}", clientDataFromIndex.SendFailed, command.ID, clientIndex);
                        OnClientDisconnected(clientIndex);
                        throw new XmlConnectionException(XmlConnectionExceptionType.HostNotConnected, "Host not connected!", base.ConnectionUID, clientIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Disconnects the client in slot clientIndex by raising Disconnected and running the slot
        /// cleanup; an empty or out-of-range slot does nothing.
        /// </summary>
        public void CloseClient(int clientIndex)
        {
            lock (interfaceLock)
            {
                if (GetClientDataFromIndex(clientIndex) != null)
                {
                    FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - CloseClient \r\n", null, clientIndex);
                    this.ClientDisconnected(clientIndex);
                }
            }
        }

        /// <summary>
        /// Frees the slot and disposes its ClientData; when that leaves no client at all, it raises
        /// Started again to show the server is waiting. A second call for the same slot finds null
        /// and disposes nothing.
        /// </summary>
        private void OnClientDisconnected(int clientIndex)
        {
            try
            {
                bool anyClientFound;
                ClientData clientDataFromIndex = RemoveClientDataFromIndex(clientIndex, out anyClientFound);
                if (clientDataFromIndex != null)
                {
                    clientDataFromIndex.Dispose();
                    if (!anyClientFound)
                    {
                        FireConnectionEvent(XmlConnectionEvent.Started, "Waiting for connnection...", null);
                    }
                }
            }
            catch (Exception ex)
            {
                FireDebugMessage("XmlMultiServerConnection_ClientDisconnected() Exception: {0} / client: {1}", ex.Message, clientIndex);
                FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex.Message + "\r\n" + ex, null, clientIndex);
            }
        }

        /// <summary>
        /// Returns null for a negative, too large or freed index, which callers treat as a client
        /// that is gone.
        /// </summary>
        private ClientData GetClientDataFromIndex(int clientIndex)
        {
            lock (tcpClientsLock)
            {
                if (clientIndex >= 0 && clientIndex < tcpClients.Count)
                {
                    return tcpClients[clientIndex];
                }
                return null;
            }
        }

        /// <summary>
        /// Example: with slots [A, B], removing 0 returns A and leaves [null, B] with
        /// anyClientFound true; removing 1 then leaves only nulls, so the list is emptied,
        /// connected becomes false and anyClientFound is false.
        /// </summary>
        private ClientData RemoveClientDataFromIndex(int clientIndex, out bool anyClientFound)
        {
            anyClientFound = false;
            lock (tcpClientsLock)
            {
                ClientData result = null;
                if (clientIndex >= 0 && clientIndex < tcpClients.Count)
                {
                    result = tcpClients[clientIndex];
                    tcpClients[clientIndex] = null;
                }
                foreach (ClientData tcpClient in tcpClients)
                {
                    if (tcpClient != null)
                    {
                        anyClientFound = true;
                        break;
                    }
                }
                if (!anyClientFound)
                {
                    tcpClients.Clear();
                    connected = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Accept callback for the plain listener. It filters the peer address, claims a slot
        /// through AddClient and, only when that succeeds, starts the client's reader and writer
        /// threads with the slot index as their argument. The finally block queues the next accept
        /// whatever happened, so one failing connection does not stop the listener.
        /// </summary>
        private void OnConnection(IAsyncResult ar)
        {
            try
            {
                int clientIndex = -1;
                try
                {
                    TcpClient tcpClient = tcpServer.EndAcceptTcpClient(ar);
                    IPEndPoint iPEndPoint = tcpClient.Client.RemoteEndPoint as IPEndPoint;
                    IPAddress iPAddress = iPEndPoint.Address;
                    // Dual-stack listeners report IPv4 peers as IPv4-mapped IPv6 addresses;
                    // mapping back lets the blacklist and the events see the plain IPv4 form.
                    if (iPEndPoint.Address.IsIPv4MappedToIPv6)
                    {
                        iPAddress = iPEndPoint.Address.MapToIPv4();
                    }
                    if (blackListFilter != null && blackListFilter.Contains(iPAddress))
                    {
                        try
                        {
                            tcpClient.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Close lingers up to 60 seconds while unsent data is flushed, and NoDelay
                        // turns off Nagle's algorithm so small commands go out without waiting.
                        tcpClient.LingerState = new LingerOption(enable: true, 60);
                        tcpClient.NoDelay = true;
                        try
                        {
                            // The threads are created before AddClient because ClientData keeps
                            // them for Dispose to abort, but they are started only after the slot
                            // index is known.
                            Thread thread = new Thread(new ParameterizedThreadStart(DeserializingThreadProc));
                            Thread thread2 = new Thread(new ParameterizedThreadStart(SendQueueThreadProc));
                            // Label used in events: host:port, with an IPv6 host in square
                            // brackets so its colons are not read as the port separator.
                            string arg = (iPAddress.AddressFamily != AddressFamily.InterNetworkV6) ? $"{iPAddress}:{iPEndPoint.Port}" : $"[{iPAddress}]:{iPEndPoint.Port}";
                            if (!AddClient(tcpClient, sslConnection: false, thread, thread2, out clientIndex))
                            {
                                FireConnectionEvent(XmlConnectionEvent.ConnectionRefused, "Client \"" + arg + "\" can not connect to server. MaxTCPConnections: " + MaxTCPChannels, null);
                                try
                                {
                                    tcpClient.Close();
                                }
                                catch (Exception ex)
                                {
                                    FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex.Message + "\r\n" + ex, null, clientIndex);
                                    FireDebugMessage("OnConnection() tcpClient.Close failed! Exception: {0} / client: {1}", ex.Message, clientIndex);
                                }
                            }
                            else
                            {
                                // Set here so Send accepts writes; RemoveClientDataFromIndex
                                // clears it again when the last slot is freed.
                                connected = true;
                                FireConnectionEvent(XmlConnectionEvent.Connected, "Client \"" + arg + "\" connected to server.", null, clientIndex, iPAddress.ToString());
                                thread.IsBackground = true;
                                thread.Name = "DeserializingThread";
                                thread.Start(clientIndex);
                                thread2.IsBackground = true;
                                thread2.Name = "SendQueueThread";
                                thread2.Start(clientIndex);
                            }
                        }
                        catch (Exception ex2)
                        {
                            FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex2.Message + "\r\n" + ex2, null, clientIndex);
                            // Runs the cleanup for the index AddClient reported; while clientIndex
                            // is still -1 no slot is freed.
                            this.ClientDisconnected(clientIndex);
                            FireDebugMessage("OnConnection() Create Thread failed! Exception: {0} / client: {1}", ex2.Message, clientIndex);
                        }
                    }
                }
                catch (Exception ex3)
                {
                    FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex3.Message + "\r\n" + ex3, null, clientIndex);
                    FireDebugMessage("OnConnection() EndAcceptTcpClient failed! Exception: {0} / client: {1}", ex3.Message, clientIndex);
                }
                finally
                {
                    try
                    {
                        tcpServer.BeginAcceptTcpClient(OnConnection, this);
                    }
                    catch (Exception ex4)
                    {
                        FireConnectionEvent(XmlConnectionEvent.AcceptFailed, ex4.Message + "\r\n" + ex4, null, clientIndex);
                        FireDebugMessage("OnConnection() BeginAcceptTcpClient failed! Exception: {0} / client: {1}", ex4.Message, clientIndex);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as OnConnection, but for the TLS listener. The TLS handshake runs inside
        /// AddClient, so a handshake failure surfaces in the inner catch. Failures on this path,
        /// including a failed re-accept, are reported as SslAuthenticationFailed.
        /// </summary>
        private void OnSslConnection(IAsyncResult ar)
        {
            try
            {
                int clientIndex = -1;
                try
                {
                    TcpClient tcpClient = sslServer.EndAcceptTcpClient(ar);
                    IPEndPoint iPEndPoint = tcpClient.Client.RemoteEndPoint as IPEndPoint;
                    IPAddress iPAddress = iPEndPoint.Address;
                    if (iPEndPoint.Address.IsIPv4MappedToIPv6)
                    {
                        iPAddress = iPEndPoint.Address.MapToIPv4();
                    }
                    if (blackListFilter != null && blackListFilter.Contains(iPAddress))
                    {
                        try
                        {
                            tcpClient.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        tcpClient.LingerState = new LingerOption(enable: true, 60);
                        tcpClient.NoDelay = true;
                        try
                        {
                            Thread thread = new Thread(new ParameterizedThreadStart(DeserializingThreadProc));
                            Thread thread2 = new Thread(new ParameterizedThreadStart(SendQueueThreadProc));
                            string arg = (iPAddress.AddressFamily != AddressFamily.InterNetworkV6) ? $"{iPAddress}:{iPEndPoint.Port}" : $"[{iPAddress}]:{iPEndPoint.Port}";
                            if (!AddClient(tcpClient, sslConnection: true, thread, thread2, out clientIndex))
                            {
                                FireConnectionEvent(XmlConnectionEvent.ConnectionRefused, "Client \"" + arg + "\" can not connect to server. MaxTCPConnections:" + MaxTCPChannels, null);
                                try
                                {
                                    tcpClient.Close();
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                connected = true;
                                FireConnectionEvent(XmlConnectionEvent.Connected, "Client \"" + arg + "\" connected to server.", null, clientIndex, iPAddress.ToString());
                                thread.IsBackground = true;
                                thread.Name = "DeserializingThread";
                                thread.Start(clientIndex);
                                thread2.IsBackground = true;
                                thread2.Name = "SendQueueThread";
                                thread2.Start(clientIndex);
                            }
                        }
                        catch (Exception ex)
                        {
                            FireConnectionEvent(XmlConnectionEvent.SslAuthenticationFailed, ex.Message + "\r\n" + ex, null, clientIndex);
                            this.ClientDisconnected(clientIndex);
                            FireDebugMessage("OnSslConnection() Create Thread failed! Exception: {0} / client: {1}", ex.Message, clientIndex);
                        }
                    }
                }
                catch (Exception ex2)
                {
                    FireConnectionEvent(XmlConnectionEvent.SslAuthenticationFailed, ex2.Message + "\r\n" + ex2, null, clientIndex);
                    FireDebugMessage("OnSslConnection() EndAcceptTcpClient failed! Exception: {0} / client: {1}", ex2.Message, clientIndex);
                }
                finally
                {
                    try
                    {
                        sslServer.BeginAcceptTcpClient(OnSslConnection, this);
                    }
                    catch (Exception ex3)
                    {
                        FireConnectionEvent(XmlConnectionEvent.SslAuthenticationFailed, ex3.Message + "\r\n" + ex3, null, clientIndex);
                        FireDebugMessage("OnSslConnection() BeginAcceptTcpClient failed! Exception: {0} / client: {1}", ex3.Message, clientIndex);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reader loop for one client. It looks up the slot's ClientData once, then deserializes
        /// commands from the TLS or raw stream and raises each as MessageReceived until a read
        /// fails. client is a local that never changes, so the loop ends only through break or
        /// return, and at once if the slot was already empty.
        /// </summary>
        private void DeserializingThreadProc(object state)
        {
            try
            {
                int clientIndex = (int)state;
                try
                {
                    ClientData clientDataFromIndex = GetClientDataFromIndex(clientIndex);
                    TcpClient client = (clientDataFromIndex != null) ? clientDataFromIndex.TcpClient : null;
                    bool flag = clientDataFromIndex != null && clientDataFromIndex.SslConnection;
                    SslStream sslStream = (clientDataFromIndex != null) ? clientDataFromIndex.SslStream : null;
                    BinaryFormatter binaryFormatter = new BinaryFormatter { Binder = new XmlCommandBinder() };
                    while (client != null)
                    {
                        try
                        {
                            XmlCommand xmlCommand = null;
                            // A received object that is not an XmlCommand becomes null, so reading
                            // its ID throws and the general handler below disconnects the client.
                            xmlCommand = ((!flag) ? (binaryFormatter.Deserialize(client.GetStream()) as XmlCommand) : (binaryFormatter.Deserialize(sslStream) as XmlCommand));
                            FireConnectionEvent(XmlConnectionEvent.MessageReceived, "Received: " + xmlCommand.ID, xmlCommand, clientIndex);
                        }
                        catch (ArgumentException)
                        {
                            // ArgumentException and FormatException count as a version mismatch:
                            // the formatter is recreated and reading continues on the same
                            // connection without a disconnect.
                            binaryFormatter = new BinaryFormatter { Binder = new XmlCommandBinder() };
                            FireConnectionEvent(XmlConnectionEvent.InvalidVersion, "Client version mismatch - ArgumentException.\r\n", null, clientIndex);
                        }
                        catch (FormatException)
                        {
                            binaryFormatter = new BinaryFormatter { Binder = new XmlCommandBinder() };
                            FireConnectionEvent(XmlConnectionEvent.InvalidVersion, "Client version mismatch - FormatException.\r\n", null, clientIndex);
                        }
                        catch (SerializationException)
                        {
                            // Stream-level errors, including the peer closing the socket, end the
                            // client. Its cleanup runs on this thread, and the break then leaves
                            // the loop, since ClientData.Dispose does not abort the current
                            // thread.
                            FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - SerializationException.\r\n", null, clientIndex);
                            this.ClientDisconnected(clientIndex);
                            break;
                        }
                        catch (IOException)
                        {
                            FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - IOException.\r\n", null, clientIndex);
                            this.ClientDisconnected(clientIndex);
                            break;
                        }
                        catch (XmlException)
                        {
                            FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected - XmlException.\r\n", null, clientIndex);
                            this.ClientDisconnected(clientIndex);
                            break;
                        }
                        catch (ThreadAbortException)
                        {
                            // Comes from ClientData.Dispose aborting this thread from another
                            // thread, which is already releasing this client, so no disconnect
                            // handling is repeated.
                            return;
                        }
                        catch (Exception ex)
                        {
                            FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex.Message + "\r\n" + ex, null, clientIndex);
                            FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected.\r\n", null, clientIndex);
                            this.ClientDisconnected(clientIndex);
                            break;
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex2)
                {
                    FireDebugMessage("DeserializingThread() Exception: {0} / client {1}", ex2.Message, clientIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when a write has run past SendTimeout. It disarms the timer so the event is raised
        /// once per write, and it only reports SendTimeout; the blocked write itself carries on.
        /// The state is the slot index captured when AddClient created the timer.
        /// </summary>
        private void SendQueueTimerProc(object state)
        {
            int clientIndex = (int)state;
            ClientData clientDataFromIndex = GetClientDataFromIndex(clientIndex);
            if (clientDataFromIndex != null && clientDataFromIndex.SendQueueTimer != null)
            {
                clientDataFromIndex.SendQueueTimer.Change(-1, -1);
                FireConnectionEvent(XmlConnectionEvent.SendTimeout, "Send command timeout!", null, clientIndex);
            }
        }

        /// <summary>
        /// Writer loop for one client: it blocks on SendQueueEvent and, on each wake, serializes
        /// the queued commands in order to the TLS or raw stream. WaitAll with one handle and no
        /// timeout only returns true, so the loop runs until the thread is aborted or a write
        /// fails.
        /// </summary>
        private void SendQueueThreadProc(object state)
        {
            try
            {
                int clientIndex = (int)state;
                try
                {
                    ClientData clientDataFromIndex = GetClientDataFromIndex(clientIndex);
                    // If the slot is already free when this thread starts, reading SendQueueEvent
                    // from null throws, and the outer handler logs a debug message and the thread
                    // ends.
                    WaitHandle[] waitHandles = new WaitHandle[1]
                    {
                    clientDataFromIndex.SendQueueEvent
                    };
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.TypeFormat = FormatterTypeStyle.TypesWhenNeeded;
                    while (WaitHandle.WaitAll(waitHandles))
                    {
                        while (clientDataFromIndex != null && clientDataFromIndex.SendQueue.Count > 0)
                        {
                            XmlCommand xmlCommand = clientDataFromIndex.SendQueue.Dequeue() as XmlCommand;
                            try
                            {
                                try
                                {
                                    // Armed before each write, so a write that blocks longer than
                                    // SendTimeout triggers SendQueueTimerProc; the finally block
                                    // disarms it whether the write succeeded or not.
                                    clientDataFromIndex.SendQueueTimer?.Change(SendTimeout, -1);
                                    if (clientDataFromIndex.SslConnection)
                                    {
                                        binaryFormatter.Serialize(clientDataFromIndex.SslStream, xmlCommand);
                                    }
                                    else
                                    {
                                        binaryFormatter.Serialize(clientDataFromIndex.TcpClient.GetStream(), xmlCommand);
                                    }
                                    FireConnectionEvent(XmlConnectionEvent.MessageSent, "Message \"" + xmlCommand.ID + "\" sent.", null, clientIndex);
                                }
                                catch (ThreadAbortException)
                                {
                                    return;
                                }
                                catch (Exception ex2)
                                {
                                    FireDebugMessage("SendQueueThreadProc() Exception: {0} / client: {1}", ex2.Message, clientIndex);
                                    // A failed write drops the remaining queued commands and marks
                                    // the client failed before disconnecting, so nothing more is
                                    // written to a broken stream.
                                    clientDataFromIndex.SendQueue.Clear();
                                    clientDataFromIndex.SendFailed = true;
                                    FireConnectionEvent(XmlConnectionEvent.MessageNotSent, ex2.Message + "\r\n" + ex2, null, clientIndex);
                                    FireConnectionEvent(XmlConnectionEvent.Disconnected, "Client disconnected.\r\n", null, clientIndex);
                                    this.ClientDisconnected(clientIndex);
                                    return;
                                }
                            }
                            finally
                            {
                                try
                                {
                                    clientDataFromIndex.SendQueueTimer?.Change(-1, -1);
                                }
                                catch (Exception ex)
                                {
                                    FireDebugMessage("SendQueueThreadProc() tcpClients[].SendQueueTimer.Change(Timeout.Infinite) Exception: {0} / client: {1}", ex.Message, clientIndex);
                                }
                            }
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex3)
                {
                    FireDebugMessage("SendQueueThreadProc() Exception: {0} / client: {1}", ex3.Message, clientIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Claims a slot under tcpClientsLock. The first null slot is reused without a limit check,
        /// since that cannot grow the list; otherwise a slot is appended unless the list already
        /// holds MaxTCPChannels entries. Example with MaxTCPChannels 2: [A, null] reuses index 1,
        /// [A, B] returns false, and an empty list gives index 0. clientIndex is written before the
        /// ClientData, and with it any TLS handshake, is built.
        /// </summary>
        private bool AddClient(TcpClient tcpClient, bool sslConnection, Thread deserializingThread, Thread sendQueueThread, out int clientIndex)
        {
            lock (tcpClientsLock)
            {
                clientIndex = tcpClients.Count;
                Timer timer = null;
                foreach (ClientData tcpClient2 in tcpClients)
                {
                    if (tcpClient2 == null)
                    {
                        clientIndex = tcpClients.IndexOf(tcpClient2);
                        // Created disarmed, with due time and period -1, and with the slot index
                        // as the state passed to SendQueueTimerProc.
                        timer = new Timer(SendQueueTimerProc, clientIndex, -1, -1);
                        tcpClients[clientIndex] = new ClientData(tcpClient, sslConnection, base.SslProtocols, base.certificate, deserializingThread, timer, sendQueueThread);
                        return true;
                    }
                }
                if (clientIndex >= MaxTCPChannels)
                {
                    return false;
                }
                timer = new Timer(SendQueueTimerProc, clientIndex, -1, -1);
                tcpClients.Add(new ClientData(tcpClient, sslConnection, base.SslProtocols, base.certificate, deserializingThread, timer, sendQueueThread));
                return true;
            }
        }

        /// <summary>
        /// Runs the base Dispose first, then disposes each client from a snapshot of the slot list,
        /// skipping free slots. It then empties the list and stops both listeners. A failing client
        /// or listener step is caught and only logs a debug message.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            foreach (ClientData tcpClient in tcpClients.ToArray())
            {
                try
                {
                    tcpClient?.Dispose();
                }
                catch
                {
                    FireDebugMessage("Dispose(): client.Dispose() failed!");
                }
            }
            tcpClients.Clear();
            try
            {
                if (tcpServer != null)
                {
                    tcpServer.Stop();
                    tcpServer = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose(): tcpServer.Stop() failed!");
            }
            try
            {
                if (sslServer != null)
                {
                    sslServer.Stop();
                    sslServer = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose(): sslServer.Stop() failed!");
            }
        }
    }
}
