/*
 * Runs a TCP server that serves one client at a time on a given IP address and port, rebuilds
 * framed metadata messages from the byte stream and passes each finished frame to subscribers.
 * Start validates the address and port, opens a listener and starts a ten-second timer. The accept
 * callback takes one client, stops the listener and starts a background thread that reads the
 * socket and feeds each chunk to AddPacket. AddPacket keeps its state across reads in dataBuffer
 * and dataHeader: it searches for a header, collects FrameLength bytes, then raises DataReceived.
 * Listening reopens after a disconnect or failed start until Stop; where both locks are needed,
 * objectLock is taken before socketLock.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;

namespace GARVAREN.VM.MetaData.Stream
{
    /// <summary>
    /// MetaDataReceiver Class. Receives metadata frames from an GARVAREN external client.
    /// </summary>
    public sealed class MetaDataReceiver : IDisposable
    {
        #region Events handlers

        /// <summary>
        /// dataType carries the header's PayloadType, and data is a new array holding the first
        /// MetaDataLength bytes of the frame body; handlers run on the receiving thread.
        /// </summary>
        public delegate void DataReceivedHandler(object sender, int dataType, byte[] data);
        /// <summary>
        /// Handlers can be added or removed only while stopped, so the delegate fields stay fixed
        /// while the socket threads read them without a lock; subscribe before Start or after Stop.
        /// The same rule and lock guard the other three events.
        /// </summary>
        public event DataReceivedHandler DataReceived
        {
            add
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventDataReceived += value;
                }
            }
            remove
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventDataReceived -= value;
                }
            }
        }

        /// <summary>
        /// Raised from the accept callback with the client's remote address and port, while
        /// socketLock is held.
        /// </summary>
        public delegate void ConnectionEstablishedHandler(object sender, IPAddress remoteIP, int remotePort);
        public event ConnectionEstablishedHandler ConnectionEstablished
        {
            add
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventConnectionEstablished += value;
                }
            }
            remove
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventConnectionEstablished -= value;
                }
            }
        }
        /// <summary>
        /// Raised from StopReceiving only when a client endpoint was recorded, and endPoint is
        /// cleared right after, so it fires at most once per accepted client; socketLock is held
        /// during the call.
        /// </summary>
        public delegate void ConnectionLostHandler(object sender, IPAddress remoteIP, int remotePort);
        public event ConnectionLostHandler ConnectionLost
        {
            add
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventConnectionLost += value;
                }
            }
            remove
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventConnectionLost -= value;
                }
            }
        }
        /// <summary>
        /// Raised for frames that declare more than maxFrameLng bytes and for non-IO exceptions in
        /// the receiving thread; IOExceptions end a connection without it.
        /// </summary>
        public delegate void ErrorHandler(object sender, MetaDataReceiverError error, System.Exception e);
        public event ErrorHandler Error
        {
            add
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventError += value;
                }
            }
            remove
            {
                lock (objectLock)
                {
                    if (!stopped)
                        throw new InvalidOperationException("Events cannot be changed if receiving is running");
                    eventError -= value;
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Destructor.
        /// </summary>
        ~MetaDataReceiver()
        {
            // The finalizer path only marks the object disposed and does not touch the timer,
            // sockets or stream.
            Dispose(false);
        }

        /// <summary>
        /// Dispose class.
        /// </summary>
        public void Dispose()
        {
            // Stop inside Dispose(true) takes objectLock again, which works because Monitor locks
            // are reentrant for the same thread.
            lock (objectLock)
            {
                Dispose(true);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Starts server.
        /// </summary>
        public void Start(string nic, int port)
        {
            // Stop runs before validation, so a call with a bad address or port still tears down a
            // running receiver and clears statistics before the ArgumentException.
            Stop();
            lock (objectLock)
            {
                IPAddress ip;
                // nic must be a literal address; host names fail TryParse.
                if (!IPAddress.TryParse(nic, out ip))
                    throw new ArgumentException("NIC parameter is invalid.");
                if (ip.AddressFamily != AddressFamily.InterNetwork && ip.AddressFamily != AddressFamily.InterNetworkV6)
                    throw new ArgumentException(string.Format("NIC parameter '{0}' has a unsupported network family '{1}'.", ip, ip.AddressFamily));
                // Port 0 is refused, so the accepted range is 1 to 65535.
                if (port <= 0 || port > 65535)
                    throw new ArgumentException("Port parameter is invalid.");
                // Cleared before StartReceiving so the accept callback and the timer treat the
                // receiver as running.
                stopped = false;
                this.rxNic = ip;
                this.rxPort = port;
                StartReceiving();
                // The watchdog first fires 10 s after Start and then every 10 s.
                this.checkReceiverTimer = new Timer(this.OnCheckReceiverTimer, null, 10 * 1000, 10 * 1000);
            }
        }

        /// <summary>
        /// Stops server.
        /// </summary>
        public void Stop()
        {
            lock (objectLock)
            {
                // Set first so the accept callback, the receiving thread and the timer, which all
                // check it, stop reopening the listener while the sockets close.
                stopped = true;
                try
                {
                    // A failing timer dispose does not keep the sockets from closing.
                    if (this.checkReceiverTimer != null)
                        this.checkReceiverTimer.Dispose();
                }
                catch { }
                this.checkReceiverTimer = null;
                StopReceiving();
                // Statistics are reset on every Stop, and so at every Start too.
                ClearStatistics();
                rxNic = null;
                rxPort = 0;
            }
        }

        /// <summary>
        /// Returns true if receiver is connected.
        /// </summary>
        public bool Connected
        {
            get
            {
                lock (objectLock)
                {
                    // True from the moment a client is accepted until StopReceiving clears it,
                    // including the short time after the peer closes and before the restart.
                    if (tcpClient != null)
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Clear statistics.
        /// </summary>
        public void ClearStatistics()
        {
            lock (statisticsLock)
            {
                // A new instance replaces the old one rather than zeroing its fields.
                statistics = new MetaDataReceiverStatistics();
            }
        }

        /// <summary>
        /// Returns statistics information.
        /// </summary>
        public MetaDataReceiverStatistics Statistics
        {
            get
            {
                lock (statisticsLock)
                {
                    return statistics;
                }
            }
        }
        #endregion

        #region Private methods

        private object objectLock = new object();
        private object statisticsLock = new object();
        private object socketLock = new object();
        private bool stopped = true;
        private bool disposed = false;
        private MetaDataReceiverStatistics statistics;

        private TcpListener tcpServer;
        private TcpClient tcpClient;

        private IPAddress rxNic;
        private int rxPort;

        private IPEndPoint endPoint;
        private Timer checkReceiverTimer;

        /// <summary>
        /// 4 MiB, 4,194,304 bytes: the largest FrameLength accepted from a header.
        /// </summary>
        private int maxFrameLng = (int)1024 * (int)1024 * (int)4;

        /// <summary>
        /// Holds the tail bytes of a possibly split header while dataHeader is null, and the frame
        /// body collected so far while it is set.
        /// </summary>
        private MemoryStream dataBuffer = null;
        /// <summary>
        /// Non-null while a frame body is being collected; null means the next bytes are searched
        /// for a header.
        /// </summary>
        private GarvarenTcpMetaDataHeader dataHeader = null;

        private DataReceivedHandler eventDataReceived;
        private ConnectionEstablishedHandler eventConnectionEstablished;
        private ConnectionLostHandler eventConnectionLost;
        private ErrorHandler eventError;

        /// <summary>
        /// Disposes server.
        /// </summary>
        /// <param name="disposing">Set to true if deterministic.</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Free any other managed objects here. 
                if (disposing)
                    Stop();
            }
            // disposed only keeps a later Dispose(true) from calling Stop again.
            this.disposed = true;
        }

        /// <summary>
        /// Starts receiving TCP/IP connections.
        /// </summary>
        private void StartReceiving()
        {
            // Held so the accept callback cannot see a half-built listener; the previous client is
            // closed first, which raises ConnectionLost if one was recorded.
            lock (socketLock)
            {
                // Stop existing connections
                StopReceiving();
                try
                {
                    // Start socket reception
                    dataBuffer = new MemoryStream();
                    tcpServer = new TcpListener(rxNic, rxPort);
                    tcpServer.Start();
                    // OnConnection runs on a thread-pool thread when a client connects; the state
                    // argument is not read.
                    tcpServer.BeginAcceptTcpClient(this.OnConnection, 0);
                }
                catch (Exception e)
                {
                    // After a failed bind the cleanup leaves tcpServer and tcpClient null, which
                    // is the state the timer looks for to retry.
                    StopReceiving();
                    throw e;
                }
            }
        }

        /// <summary>
        /// Stops receiving TCP/IP connections.
        /// </summary>
        private void StopReceiving()
        {
            lock (socketLock)
            {
                // Stream, client, listener and buffer are closed in separate try blocks so one
                // failure does not skip the rest; closing the stream is how a blocked Read in the
                // receiving thread is ended.
                try
                {
                    if (tcpClient != null)
                        tcpClient.GetStream().Close();
                }
                catch { }
                try
                {
                    if (tcpClient != null)
                        tcpClient.Close();
                }
                catch { }
                try
                {
                    if (tcpServer != null)
                        tcpServer.Stop();
                }
                catch { }
                try
                {
                    if (dataBuffer != null)
                        dataBuffer.Dispose();
                }
                catch { }
                // Fired before endPoint is cleared because FireConnectionLost reads its address
                // and port.
                if (endPoint != null)
                    FireConnectionLost();
                tcpClient = null;
                tcpServer = null;
                endPoint = null;
                dataBuffer = null;
                dataHeader = null;
            }
        }

        /// <summary>
        /// Restart receiver connection.
        /// </summary>
        private void RestartReceiving()
        {
            // Errors are dropped here; while neither a listener nor a client exists, the timer
            // tries again every 10 s.
            try
            {
                StartReceiving();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Restart receiver connection if not restarted.
        /// </summary>
        /// <param name="state"></param>
        private void OnCheckReceiverTimer(object state)
        {
            // Timer callbacks run on thread-pool threads; this unlocked check avoids locking after
            // Stop, and it is repeated once objectLock is held.
            if (stopped)
                return;
            // TryEnter with 100 ms waits keeps the callback from blocking behind Start, Stop or an
            // accept; a skipped tick is retried 10 s later.
            if (!Monitor.TryEnter(objectLock, 100))
                return;
            try
            {
                if (stopped)
                    return;
                if (!Monitor.TryEnter(socketLock, 100))
                    return;
                try
                {
                    // A live client or a pending listener means the receiver is working, so only
                    // the state left by a failed start, with both null, triggers a restart.
                    if (tcpClient != null)
                        return;
                    if (tcpServer != null)
                        return;
                    this.RestartReceiving();
                }
                finally
                {
                    Monitor.Exit(socketLock);
                }
            }
            finally
            {
                Monitor.Exit(objectLock);
            }
        }

        /// <summary>
        /// Clear data.
        /// </summary>
        private void ClearData()
        {
            // SetLength(0) empties the stream but keeps its capacity for the next frame.
            if (this.dataBuffer != null)
                this.dataBuffer.SetLength((long)0);
            this.dataHeader = null;
        }

        /// <summary>
        /// Invoked when new connection is detected.
        /// </summary>
        /// <param name="ar"></param>
        private void OnConnection(IAsyncResult ar)
        {
            try
            {
                lock (socketLock)
                {
                    // The listener is stopped as soon as one client is accepted; a new one opens
                    // only after that client goes away.
                    tcpClient = tcpServer.EndAcceptTcpClient(ar);
                    tcpServer.Stop();
                    tcpServer = null;
                    if (stopped)
                        return;
                    endPoint = (IPEndPoint)tcpClient.Client.RemoteEndPoint;
                    FireConnectionEstablished();
                    // A background thread per connection does not keep the process alive.
                    Thread receiverThread = new Thread(ReceivingThread);
                    receiverThread.IsBackground = true;
                    receiverThread.Start();
                }
            }
            catch
            {
                // Any exception while accepting reopens listening unless Stop was called.
                if (!stopped)
                    RestartReceiving();
            }
        }

        /// <summary>
        /// Receiving thread.
        /// </summary>
        private void ReceivingThread()
        {
            try
            {
                // Read all messages.
                byte[] buffer = new byte[8 * 1024]; // 8 kB
                int dataLength;
                using (NetworkStream ns = tcpClient.GetStream())
                {
                    while (true)
                    {
                        // Read blocks until bytes arrive and returns 0 when the peer closes; each
                        // successful read, up to 8 KB, counts as one packet whatever its size.
                        dataLength = ns.Read(buffer, 0, buffer.Length);
                        if (dataLength == 0)
                            break;
                        IncrementReceivedBytesAndPackets(dataLength);
                        // Offset 0 with dataLength as the end index makes AddPacket parse the
                        // whole chunk.
                        AddPacket(buffer, dataLength, 0);
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e)
            {
                // Other exceptions are reported through Error; IOExceptions, such as a reset
                // connection or a closed stream, end the loop silently.
                FireError(MetaDataReceiverError.ReceiverThreadExceptionDetected, e);
            }
            // A header still pending means a frame was cut off by the disconnect, so it is counted
            // as bad.
            if (dataHeader != null)
                IncrementBadFrames();
            // Restart listening
            if (!stopped)
                this.RestartReceiving();
        }

        /// <summary>
        /// Add a data received.
        /// </summary>
        /// <param name="data"></param>
        private void AddPacket(byte[] data, int dataLength, int offset)
        {
            // dataLength is the end index of valid bytes in data and offset the start, so
            // currentLng is the count left; dataLength 8192 with offset 8000 leaves 192.
            int currentLng = dataLength - offset;
            if (data == null) return;
            if (data.Length < dataLength) return;
            if (currentLng <= 0) return;
            // Get header.
            if (dataHeader == null)
            {
                // Bytes kept from the previous read (the start of a split header) go in front.
                if (dataBuffer.Length > 0)
                {
                    // The kept tail and the new chunk are joined so a header split across two
                    // reads is scanned whole; 5 kept bytes plus a 100-byte read give a 105-byte
                    // array scanned from 0.
                    dataBuffer.Write(data, offset, currentLng);
                    data = dataBuffer.ToArray();
                    dataLength = data.Length;
                    offset = 0;
                }
                // The joined bytes now live in data, so the buffer is emptied before it holds a
                // new tail or a frame body.
                ClearData();
                bool badheader;
                // SearchHeader advances offset past the header. A null result means no complete
                // header was found in this chunk; its last bytes are kept, as they may begin a
                // header that the next read completes.
                dataHeader = GarvarenTcpMetaDataHeader.SearchHeader(data, dataLength, ref offset, out badheader);
                if (dataHeader == null)
                {
                    // A bad header is counted and its bytes dropped. Otherwise, with H as
                    // StreamHeaderLength, the kept bytes run from the later of offset and
                    // dataLength-H+1 to the end, never more than H-1.
                    if (badheader)
                        IncrementBadFrames();
                    else
                        dataBuffer.Write(data, Math.Max(offset, dataLength - GarvarenTcpMetaDataHeader.StreamHeaderLength + 1), Math.Min(dataLength - offset, GarvarenTcpMetaDataHeader.StreamHeaderLength - 1));
                    return;
                }
                // Oversized frames are rejected before any body bytes are buffered; the rest of
                // this chunk is dropped and the next read starts a new header search.
                if (dataHeader.FrameLength > this.maxFrameLng)
                {
                    IncrementBadFrames();
                    if (dataHeader.FrameLength > this.maxFrameLng)
                        FireError(MetaDataReceiverError.InvalidFrameReceived, new Exception(string.Format("Cannot receive frames greather than {0} B. Current frame length declared in the stream header: {1} B.", this.maxFrameLng, dataHeader.FrameLength)));
                    if (dataHeader.PayloadType == 0)
                        FireError(MetaDataReceiverError.InvalidFrameReceived, new Exception(string.Format("Unsupported payload type {0} received.", dataHeader.PayloadType)));
                    ClearData();
                    return;
                }
            }
            // Recomputed because offset has moved past the header and data may now be the joined
            // array.
            currentLng = dataLength - offset;
            if (currentLng <= 0) return;
            // Fill data buffer.
            if (dataBuffer.Length + currentLng > dataHeader.FrameLength)
            {
                // Increment data and decrement memory frame.
                int lng = (int)(dataHeader.FrameLength - dataBuffer.Length);
                // Only the bytes that finish the frame are taken: FrameLength 1000 with 900
                // buffered and 300 available writes 100 and leaves 200, starting at offset+100.
                dataBuffer.Write(data, offset, lng);
                currentLng -= lng;
                offset += lng;
            }
            else
            {
                // Increment data.
                dataBuffer.Write(data, offset, currentLng);
                // The whole remainder fits in the current frame, so nothing is left for another
                // frame.
                currentLng = 0;
                offset = dataLength;
            }
            // If frame ok, invoke event.
            if (dataBuffer.Length < dataHeader.FrameLength)
                return;
            // The frame is complete: it is counted, delivered, then cleared so the next bytes are
            // searched for a header.
            IncrementGoodFrames();
            FireDataReceived();
            ClearData();
            // Leftover bytes begin the next frame; the recursive call parses them, one level per
            // complete frame in the chunk.
            if (currentLng > 0)
                AddPacket(data, dataLength, offset);
        }

        /// <summary>
        /// Fire an event if exits.
        /// </summary>
        private void FireDataReceived()
        {
            try
            {
                if (eventDataReceived != null)
                {
                    // A new array is filled from the start of the body so handlers keep their data
                    // after the buffer is cleared; exceptions from handlers are swallowed and do
                    // not end the receiving thread.
                    byte[] data = new byte[(int)dataHeader.MetaDataLength];
                    dataBuffer.Seek(0, SeekOrigin.Begin);
                    dataBuffer.Read(data, 0, data.Length);
                    eventDataReceived(this, dataHeader.PayloadType, data);
                }
            }
            catch { }
        }

        /// <summary>
        /// Fire client connection established.
        /// </summary>
        private void FireConnectionEstablished()
        {
            try
            {
                // Runs on the accept callback thread.
                if (eventConnectionEstablished != null)
                    eventConnectionEstablished(this, endPoint.Address, endPoint.Port);
            }
            catch { }
        }

        /// <summary>
        /// Fire client connection lost.
        /// </summary>
        private void FireConnectionLost()
        {
            try
            {
                if (eventConnectionLost != null)
                    eventConnectionLost(this, endPoint.Address, endPoint.Port);
            }
            catch { }
        }

        /// <summary>
        /// Fire an event if exists.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="e"></param>
        private void FireError(MetaDataReceiverError error, System.Exception e)
        {
            try
            {
                // Handler exceptions are swallowed so reporting an error cannot end the receiving
                // thread.
                if (eventError != null)
                    eventError(this, error, e);
            }
            catch { }
        }

        /// <summary>
        /// Increment received data.
        /// </summary>
        /// <param name="bytes"></param>
        private void IncrementReceivedBytesAndPackets(int bytes)
        {
            try
            {
                lock (statisticsLock)
                {
                    // bytes is a positive read count, so the cast to ulong keeps its value.
                    statistics.ReceivedBytes += (ulong)bytes;
                    statistics.ReceivedPackets++;
                }
            }
            catch { }
        }

        /// <summary>
        /// Increment good frames.
        /// </summary>
        private void IncrementGoodFrames()
        {
            try
            {
                lock (statisticsLock)
                {
                    statistics.GoodFrames++;
                }
            }
            catch { }
        }

        /// <summary>
        /// Increment bad frames.
        /// </summary>
        private void IncrementBadFrames()
        {
            try
            {
                lock (statisticsLock)
                {
                    // Counted for headers SearchHeader rejects, oversized frames and frames cut
                    // off by a disconnect.
                    statistics.BadFrames++;
                }
            }
            catch { }
        }

        #endregion
    }
}
