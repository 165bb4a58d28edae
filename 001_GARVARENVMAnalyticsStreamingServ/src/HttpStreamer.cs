using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using GARVAREN.VM.AnalyticsStreamingServer;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Implementation of SVG data TCP listener.
    /// Provides client browsers with SVG structures via HTTP requests.
    /// </summary>
    public class HttpStreamer : IHttpStreamerServer
    {
        /// <summary>
        /// The port this HTTP Server is listening on.
        /// </summary>
        private readonly int httpServerPort;
        /// <summary>
        /// Maximum count of simultaneously active user sessions (HTTP requests).
        /// </summary>
        private const int maxSessionsCount = 10;
        /// <summary>
        /// Logging identifier of log messages for this server object.
        /// </summary>
        private readonly string logId;
        /// <summary>
        /// The main flag indicating if current server object has been initialized and can be used.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// TCP Listener object used for incoming TCP connection listening.
        /// </summary>
        private TcpListener httpServer;
        /// <summary>
        /// Interface synchronization object. Fast command must be executed within this one.
        /// </summary>
        private object interfaceLock = new object();
        /// <summary>
        /// Synchronization object for sessions list.
        /// </summary>
        private object sessionsLock = new object();
        /// <summary>
        /// Synchronization object for current frame.
        /// </summary>
        private object currentFrameLock = new object();
        /// <summary>
        /// The current SVG frame stored within this object.
        /// </summary>
        private string currentFrame;
        /// <summary>
        /// The current SVG frame for data failure.
        /// </summary>
        private string currentDataFailFrame;
        /// <summary>
        /// The last SVG frame with alarm marks.
        /// </summary>
        private string lastAlarmFrame;
        /// <summary>
        /// The stopwatch used for age-of-frame determination.
        /// </summary>
        private Stopwatch currentFrameAgeWatch = new Stopwatch();
        /// <summary>
        /// The event used when something fails and all sessions should be stopped.
        /// </summary>
        private ManualResetEvent stopServerEvent = new ManualResetEvent(false);
        /// <summary>
        /// List of all active client sessions.
        /// </summary>
        private List<HttpStreamerClientSession> sessionsList = new List<HttpStreamerClientSession>();
        /// <summary>
        /// Create a new instance of SVG HTTP server.
        /// </summary>
        /// <param name="_serverPort"></param>
        public HttpStreamer(int _serverPort)
        {
            httpServerPort = _serverPort;
            logId = string.Format("[SVG Http Server: {0}]", _serverPort);
        }

        /// <summary>
        /// Starts the SVG server for accepting client connections.
        /// </summary>
        /// <returns>Initialization result.</returns>
        public bool StartNewServer()
        {
            // Restarting always stops first, so any old listener and all sessions are closed
            // before binding again.
            lock (interfaceLock)
            {
                Stop();

                try
                {
                    // The stop event must be cleared before listening, or the accept callback and
                    // RegisterSession would refuse every client.
                    stopServerEvent.Reset();
                    var bindingStr = SettingsReader.SrvSettings.HttpBindAddress;
                    if (Uri.CheckHostName(bindingStr) == UriHostNameType.Dns)
                    {
                        IPAddress[] ipAddresses = Dns.GetHostAddresses(bindingStr);
                        
                        // A host name binds to its first resolved address only.
                        httpServer = new TcpListener(new IPEndPoint(ipAddresses[0], httpServerPort));
                    }
                    else
                    {
                        httpServer = new TcpListener(IPAddress.Parse(bindingStr), httpServerPort);
                    }

                    httpServer.Start();
                    httpServer.BeginAcceptTcpClient(httpServerCallback, httpServer);
                    // This is set only after the listener started and the first accept was posted;
                    // on failure Stop leaves it false.
                    initialized = true;

                    PrtServer.WriteInfo("{0} - Server started, waiting for connection...", logId);
                }
                catch (Exception serverStartException)
                {
                    Stop();
                    PrtServer.WriteCritical("{0} - Start server failed, NO connection will be possible to this server! Error: {1}", logId, serverStartException.ToString());
                }

                return (initialized);
            }
        }

        /// <summary>
        /// Stops SVG server, breaks all blocked connections and stops all communication.
        /// </summary>
        public void Stop()
        {
            lock (interfaceLock)
            {
                // Setting the event first makes the accept callback and RegisterSession reject new
                // sessions while existing ones are being closed.
                stopServerEvent.Set();
                if (httpServer != null)
                {
                    try
                    {
                        httpServer.Stop();
                    }
                    catch { } //just let it fail silently
                    httpServer = null;
                }

                // Sessions are removed one at a time under the list lock but shut down outside it.
                // This keeps a session's own unregister call from contending for the lock during
                // shutdown.
                while (true)
                {
                    HttpStreamerClientSession session = null;

                    lock (sessionsLock)
                    {
                        if (sessionsList.Count > 0)
                        {
                            session = sessionsList[0];
                            sessionsList.RemoveAt(0);
                        }
                    }

                    if (session == null)
                        break;

                    try
                    {
                        session.ShutDown();
                    }
                    catch { }
                }

                if (initialized)
                    PrtServer.WriteInfo("{0} - Server stopped.", logId);

                initialized = false;
            }
        }

        /// <summary>
        /// Set or update current SVG frame with alarm marks
        /// </summary>
        /// <param name="_svg">SVG structure with alarm marks</param>
        /// <param name="_isAlarmFrame">true if this frame contains alarm marks</param>
        /// <param name="_alertTechnicSvg">SVG structure with alarm for data failure</param>
        public void SetFrame(string _svg, bool _isAlarmFrame, string _alertTechnicSvg)
        {
            // Both SVG strings must be non-blank. A rejected call changes no stored frame and
            // sends nothing to sessions.
            if (string.IsNullOrWhiteSpace(_svg))
            {
                PrtServer.WriteCritical("{0} - Set SVG frame failed! Received SVG frame is NULL or EMPTY - THIS IS NOT supported!", logId);
                return;
            }

            if (string.IsNullOrWhiteSpace(_alertTechnicSvg))
            {
                PrtServer.WriteCritical("{0} - Set SVG frame failed! Received SVG error frame is NULL or EMPTY - THIS IS NOT supported!", logId);
                return;
            }

            lock (interfaceLock)
            {
                // Frames arriving while the server is stopped are dropped, not stored.
                if (!initialized)
                    return;

                lock (currentFrameLock)
                {
                    currentFrame = _svg;
                    // Restarting the watch makes the frame age read by sessions count from this
                    // update.
                    currentFrameAgeWatch.Restart();
                    
                    if (_isAlarmFrame)
                    {
                        lastAlarmFrame = _svg;
                    }
                    currentDataFailFrame = _alertTechnicSvg;
                }

                lock (sessionsLock)
                {
                    foreach (var session in sessionsList)
                    {
                        // Every session receives the new frame while the list lock is held, so no
                        // session can be added or removed mid-broadcast.
                        session.EnqueueFrame(_svg);
                    }
                }
            }
        }

        /// <summary>
        /// Register session in sessions storage
        /// </summary>
        /// <param name="_session">Session object</param>
        /// <param name="_sessionsLimitExceeded">true if maximum of sessions exceeded after registration</param>
        /// <returns>true if the session has been registered.</returns>
        private bool RegisterSession(HttpStreamerClientSession _session, out bool _sessionsLimitExceeded)
        {
            _sessionsLimitExceeded = false;
            lock (sessionsLock)
            {
                // Checking the stop event inside the list lock keeps a session from being added
                // after Stop has emptied the list.
                if (stopServerEvent.WaitOne(0))
                    return false; //do NOT register sessions when server is going down!
                
                // With a limit of 10, the eleventh concurrent session is refused.
                _sessionsLimitExceeded = (sessionsList.Count + 1 > maxSessionsCount);
                if (_sessionsLimitExceeded)
                    return false; //do NOT register more clients when the limit has been exceeded
                
                sessionsList.Add(_session);

                return true;
            }
        }

        #region Members from IHttpStreamerServer interface
        /// <summary>
        /// Return a copy of currently active SVG frame.
        /// </summary>
        /// <param name="_frameAgeMilliseconds">the age of the frame in milliseconds.</param>
        /// <returns>Current SVG frame.</returns>
        string IHttpStreamerServer.GetCurrentFrame(out long _frameAgeMilliseconds)
        {
            lock (currentFrameLock)
            {
                _frameAgeMilliseconds = currentFrameAgeWatch.ElapsedMilliseconds;
                return currentFrame;
            }
        }
        /// <summary>
        /// Return last current error technic frame.
        /// </summary>
        /// <returns></returns>
        string IHttpStreamerServer.GetCurrentDataFailFrame()
        {
            lock (currentFrameLock)
            {
                return this.currentDataFailFrame;
            }
        }

        string IHttpStreamerServer.GetLastAlarmFrame()
        {
            lock (currentFrameLock)
            {
                // Before any alarm frame arrives, callers get an empty string rather than null.
                return lastAlarmFrame == null ? string.Empty : lastAlarmFrame;
            }
        }

        /// <summary>
        /// Unregister session that has been terminated.
        /// </summary>
        /// <param name="_session">The session object</param>
        void IHttpStreamerServer.UnregisterSession(HttpStreamerClientSession _session)
        {
            lock (sessionsLock)
            {
                sessionsList.Remove(_session);
            }
        }
        #endregion



        #region Diagnose
        public string GetDiagnoseInfo()
        {
            lock (sessionsLock)
            {
                StringBuilder sbDiagnose = new StringBuilder();
                sbDiagnose.AppendFormat("\r\n\tSVG Http server [Server Port: {0}, Max. Simultaneously Active Sessions Count: {1}]:", httpServerPort, maxSessionsCount);
                if (sessionsList.Count > 0)
                {
                    foreach (var session in sessionsList)
                    {
                        sbDiagnose.AppendFormat("\r\n\t\t{0}", session.GetDiagnoseInfo());
                    }
                }
                else
                    sbDiagnose.Append("\r\n\t\tNo active sessions.");

                return sbDiagnose.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Accepts one client per callback and immediately posts the next accept, so each
        /// connection is handled on its own callback thread.
        /// </summary>
        private void httpServerCallback(IAsyncResult _result)
        {
            HttpStreamerClientSession session = null;
            try
            {
                if (stopServerEvent.WaitOne(0))
                    return; //server is stopping, don't accept any new connections

                try
                {
                    // The listener comes from the async state, because the field may already be
                    // null or replaced by a restart.
                    session = new HttpStreamerClientSession(this, httpServerPort, ((TcpListener)_result.AsyncState).EndAcceptTcpClient(_result), stopServerEvent);
                }
                finally
                {
                    // Re-arming in finally keeps accepting even if creating this session threw,
                    // unless the server is stopping.
                    if (!stopServerEvent.WaitOne(0))
                        httpServer.BeginAcceptTcpClient(httpServerCallback, httpServer); //start waiting for the next connection
                }

                bool pleaseLimiExceeded;
                // Registration failure means either stopping or overload. Only overload sends a
                // notice to the client; both cases close the session.
                if (RegisterSession(session, out pleaseLimiExceeded))
                {
                    // This runs the whole client exchange on the callback thread.
                    session.ProcessRequest();
                }
                else
                {
                    if (pleaseLimiExceeded)
                    {
                        session.NotifyServerOverload();
                        PrtServer.WriteErr("{0} - Maximum count of {1} simultaneously active HTTP sessions exceeded. New session {2} rejected!",
                            logId, maxSessionsCount, session.LogId);
                    }
                    session.ShutDown();
                }
            }
            catch (Exception exception)
            {
                try
                {
                    if (session != null)
                        session.ShutDown();
                }
                catch { } //don't care about possible second exception here. Main one was logged

                //server was probably shut down by the client. 
                //(e.g. the client does not wait for HTTP/1.1 response, closes the connection immediately and TcpStream etc has been already closed) 
                if (stopServerEvent.WaitOne(0))
                    return;

                //something unexpected has happened
                PrtServer.WriteCritical("{0} - Unexpected exception detected in server callback. Error: {1}", logId, exception.ToString());
            }
        }
    }
}
