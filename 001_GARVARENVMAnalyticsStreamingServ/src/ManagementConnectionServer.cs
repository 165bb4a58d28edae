/*
 * Keeps one static client connection to the management server, with its settings, login flag and
 * timers shared by every method under one lock. ConnectToMng stores the caller's message handler,
 * loads address, port, user and decrypted password from settings, opens the connection and builds
 * the timer callback from that handler. Connection events are then turned into connection and
 * command messages for the same handler. A Connected event starts the login by requesting a salt,
 * while error, refusal, send-timeout and disconnect events tear the connection down and a separate
 * reconnection timer opens a new one while the connection is null. CloseCommunication releases
 * everything and clears the handler.
 */
using AES = ServiceManager.AES;
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Threading;
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;
using GARVAREN.VM.Messaging.Commands;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Instances hold no fields; a new instance is put into each TimerMessageMsg as the
    /// ITimerTimeOut target, and all connection state is static.
    /// </summary>
    public class ManagementConnectionServer : ITimerTimeOut
    {
        /// <summary>
        /// Guards the connection and timer fields; Monitor locks are reentrant, so a method holding
        /// it may call StopWatchDogTimer or DisconnectMng, which lock it again.
        /// </summary>
        private static object syncObject = new object();
        /// <summary>
        /// Cleared by DisconnectMng; also read and written through the Connected property.
        /// </summary>
        public static bool loggedIn = false;
        private static ushort serverPort;
        private static string serverIP;
        private static string userName;
        private static string password;
        /// <summary>
        /// Receives every outgoing connection or command message and, through timerDelegate, every
        /// watchdog and config timer tick; it is null before ConnectToMng and after
        /// CloseCommunication, and messages are dropped then.
        /// </summary>
        private static MessageHandler msgHandler = null;
        private static XmlClientConnection connection = null;
        /// <summary>
        /// Created by StartReconnectionTimer; CheckRetryCommunication runs on each of its ticks.
        /// </summary>
        public static Timer reconnectionTimer = null;
        /// <summary>
        /// Built by InitTimer from msgHandler; both timer start methods pass it to new Timer, so
        /// ConnectToMng must have run before either is called. CloseCommunication nulls it, which
        /// makes TimeOut ignore later ticks.
        /// </summary>
        private static TimerCallback timerDelegate = null;
        /// <summary>
        /// Created by StartWatchDogTimer and released by StopWatchDogTimer, DisconnectMng or
        /// CloseCommunication.
        /// </summary>
        private static Timer watchDogTimer = null;
        private static Timer watchXMLConfigTimer = null;

        #region Public Properties

        /// <summary>
        /// Reads and writes the same flag as loggedIn.
        /// </summary>
        public static bool Connected
        {
            get { return loggedIn; }
            set { loggedIn = value; }
        }
        public static string ServerIP
        {
            get { return serverIP; }
            set { serverIP = value; }
        }
        public static ushort ServerPort
        {
            get { return serverPort; }
            set { serverPort = value; }
        }
        public static string UserName
        {
            get { return userName; }
            set { userName = value; } 
        }
        public static string Password
        {
            get { return password; }
            set { password = value; }
        }

        #endregion // Public Properties

        #region Delegate and Timer handling
        /// <summary>
        /// Wraps the message handler delegate as a TimerCallback, so each tick passes its
        /// TimerMessageMsg state straight to msgHandler. Any earlier callback is dropped first, and
        /// a failure is only logged.
        /// </summary>
        private static void InitTimer()
        {
            try
            {
                timerDelegate = null;
                timerDelegate = new TimerCallback(msgHandler);
            }
            catch (Exception ex) { PrtServer.WriteErr("ManagementCommunication.InitTimer: exception:{0} - {1}", ex.Message, ex.StackTrace); }
        }
#region WatchdogMethods

        /// <summary>
        /// Replaces any running watchdog timer; the first tick comes after 5 s and then one every
        /// 10 s, each carrying WatchDogManagement and the start time in UTC.
        /// </summary>
        public static void StartWatchDogTimer()
        {
            lock (syncObject)
            {
                StopWatchDogTimer();
                TimerMessageMsg timerMessage = new TimerMessageMsg(new ManagementConnectionServer(), TimerMessageCommand.WatchDogManagement, DateTime.UtcNow);
                watchDogTimer = new Timer(timerDelegate, timerMessage, 5000, 10000);
            }
        }
        static void StopWatchDogTimer()
        {
            lock (syncObject)
            {
                if (watchDogTimer != null)
                {
                    // Stops further ticks before disposal; a callback already running on a pool
                    // thread can still finish.
                    watchDogTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    watchDogTimer.Dispose();
                    watchDogTimer = null;
                }
            }
        }
        #endregion // WatchdogMethods
        #region WatchXMLConfigMethods

        /// <summary>
        /// Replaces any running config timer; first tick after 10 s, then every 10 s, each carrying
        /// WatchXMLConfigFile.
        /// </summary>
        public static void StartWatchXMLConfigTimer()
        {
            lock (syncObject)
            {
                StopWatchXMLConfigTimer();
                TimerMessageMsg timerMessage = new TimerMessageMsg(new ManagementConnectionServer(), TimerMessageCommand.WatchXMLConfigFile, DateTime.UtcNow);
                watchXMLConfigTimer = new Timer(timerDelegate, timerMessage, 10000, 10000);
            }
        }
        static void StopWatchXMLConfigTimer()
        {
            lock (syncObject)
            {
                if (watchXMLConfigTimer != null)
                {
                    watchXMLConfigTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    watchXMLConfigTimer.Dispose();
                    watchXMLConfigTimer = null;
                }
            }
        }
        #endregion // WatchXMLConfigMethods
        #endregion // Delegate and Timer handling

       
        #region ManagementConnection event procedures
        /// <summary>
        /// Runs for each event the connection raises. Error, ConnectionRefused, SendTimeout and
        /// Disconnected all tear the connection down and then report ManagementDisconnected;
        /// InvalidVersion and Started only log, leaving the connection in place.
        /// </summary>
        private static void Connection_ConnectionEvent(Object sender, XmlConnectionEventArgs e)
        {
            switch (e.EventID)
            {
                case XmlConnectionEvent.Invalid:
                    PrtServer.WriteInfo("Management UID:{0} Invalid - ERROR should never be send !!", e.ConnectionUID);
                    break;
                case XmlConnectionEvent.Error:
                    if (ServiceCmds.printTxManagementCommands || ServiceCmds.printRxManagementCommands)
                    {
                        PrtServer.WriteInfo("Management UID:{0} Error - {1} !!", e.ConnectionUID, e.Message);
                    }
                    // Leaving connection null is what lets CheckRetryCommunication open a new one
                    // on its next tick.
                    DisconnectMng();
                    SendMngConnectionMsg(MessageType.ManagementDisconnected);
                    break;
                case XmlConnectionEvent.InvalidVersion:
                    PrtServer.WriteInfo("Management UID:{0} InvalidVersion - Client version mismatch !!", e.ConnectionUID);
                    break;
                case XmlConnectionEvent.ConnectionRefused:
                    if (ServiceCmds.printTxManagementCommands || ServiceCmds.printRxManagementCommands)
                    {
                        PrtServer.WriteInfo("Management UID:{0} ConnectionRefused - Connection refused !!", e.ConnectionUID);
                    }
                    DisconnectMng();
                    SendMngConnectionMsg(MessageType.ManagementDisconnected);
                    break;
                case XmlConnectionEvent.SendTimeout:
                    PrtServer.WriteInfo("Management UID:{0} SendTimeout - Send command timeout !!", e.ConnectionUID);
                    DisconnectMng();
                    SendMngConnectionMsg(MessageType.ManagementDisconnected);
                    break;
                case XmlConnectionEvent.Started:
                    PrtServer.WriteInfo("Management UID:{0} Started - Waiting for connnection... !!", e.ConnectionUID);
                    break;
                case XmlConnectionEvent.Connecting:
                    if (ServiceCmds.printTxManagementCommands || ServiceCmds.printRxManagementCommands)
                    {
                        PrtServer.WriteInfo("Management UID:{0} connecting..", e.ConnectionUID);
                    }
                    break;
                case XmlConnectionEvent.Connected:
                    if (ServiceCmds.printTxManagementCommands || ServiceCmds.printRxManagementCommands)
                    {
                        PrtServer.WriteInfo("Management UID:{0} connected", e.ConnectionUID);
                    }
                    // The handler is told first, then AM_RequestSalt goes out; the server's
                    // MA_ReplySalt is handled by RxManagementCommands.ProcessReplySalt, which
                    // sends the hashed-password login.
                    SendMngConnectionMsg(MessageType.ManagementConnected);
                    TxManagementCommand.RequestSalt();
                    break;
                case XmlConnectionEvent.DebugMessage:
                    if (ServiceCmds.printRxManagementCommands && ServiceCmds.printInternalMessages)
                    {
                        PrtServer.WriteInfo("Management UID:{0} {1}", e.ConnectionUID, e.Message);
                    }
                    break;
                case XmlConnectionEvent.MessageReceived:
                    if (ServiceCmds.printRxManagementCommands && ServiceCmds.printInternalMessages)
                    {
                        PrtServer.WriteInfo("Management UID:{0} Message received", e.ConnectionUID);
                    }
                    // A received event without a command object is only logged, not forwarded.
                    if (e.Command != null)
                    {
                        SendMngCmdMsgToInterpreter(MessageType.ManagementCommandReceived, e.Command);
                    }
                    break;
                case XmlConnectionEvent.Disconnected:
                    if (ServiceCmds.printTxManagementCommands || ServiceCmds.printRxManagementCommands)
                    {
                        PrtServer.WriteInfo("Management UID:{0} disconnected !!", e.ConnectionUID);
                    }
                    DisconnectMng();
                    SendMngConnectionMsg(MessageType.ManagementDisconnected);
                    break;
                default:
                    PrtServer.WriteInfo("Management UID:{0} Event: {1} Message {2}", e.ConnectionUID, e.EventID, e.Message);
                    break;
            }
        }
        #endregion ManagementConnection event procedures

        /// <summary>
        /// Returns silently when no handler is set, so a connection change before ConnectToMng or
        /// after CloseCommunication is not reported.
        /// </summary>
        static void SendMngConnectionMsg(MessageType messageType)
        {
            if (msgHandler == null)
            {
                return;
            }

            ManagementConnectionMsg msg = new ManagementConnectionMsg(messageType, 1);
            msgHandler(msg);
        }
        /// <summary>
        /// Wraps a received command for the interpreter; it follows the same null-handler rule as
        /// SendMngConnectionMsg.
        /// </summary>
        static void SendMngCmdMsgToInterpreter(MessageType messageType, XmlCommand command)
        {
            if (msgHandler == null)
            {
                return;
            }

            ManagementCommandMsg msg = new ManagementCommandMsg(messageType, command, 1);
            msgHandler(msg);
        }
        /// <summary>
        /// Teardown that does nothing when no connection exists, so repeated calls are harmless. It
        /// stops both periodic timers, unsubscribes before disposing so the old object's events no
        /// longer reach this class, and clears the login flag; the reconnection timer keeps
        /// running. An exception is logged and the steps after it are skipped.
        /// </summary>
        private static void DisconnectMng()
        {
            lock (syncObject)
            {
                try
                {
                    if (connection != null)
                    {
                        StopWatchDogTimer();
                        StopWatchXMLConfigTimer();
                        // Removal works with a new delegate instance because delegates compare
                        // equal by target and method.
                        connection.ConnectionEvent -= new XmlConnectionEventHandler(Connection_ConnectionEvent);
                        connection.Dispose();
                        connection = null;
                        loggedIn = false;
                        if (ServiceCmds.printTxManagementCommands || ServiceCmds.printRxManagementCommands)
                        {
                            PrtServer.WriteInfo("Disconnect(): Management IP:{0}", serverIP);
                        }
                    }
                }
                catch (Exception ex) { PrtServer.WriteErr("Disconnect(): Management IP:{0} Exception:{1} - {2}", serverIP, ex.Message, ex.StackTrace); }
            }
        }
        /// <summary>
        /// Must run before any timer start, since it builds timerDelegate. Settings and the
        /// decrypted password are reloaded on every call, but a new connection is made only when
        /// none exists.
        /// </summary>
        public static void ConnectToMng(MessageHandler handler)
        {
            lock (syncObject)
            {
                try
                {
                    msgHandler = handler;

                    serverIP = SettingsReader.SrvSettings.ServerIP;
                    serverPort = (ushort)SettingsReader.SrvSettings.ServerPort;
                    userName = SettingsReader.SrvSettings.UserName;
                    // The password is kept decrypted here and later hashed with the server salt in
                    // RxManagementCommands.UserRegistration.
                    password = AES.DecryptPasswordString(SettingsReader.SrvSettings.Password);
                    if (connection == null)
                    {
                        try
                        {
                            PrtServer.WriteInfo("Initialize Management Communication");
                            connection = new XmlClientConnection(serverIP, serverPort, 1);
                            connection.ConnectionEvent += new XmlConnectionEventHandler(Connection_ConnectionEvent);
                            connection.Connect();
                        }
                        catch (Exception ex)
                        {
                            PrtServer.WriteErr("ConnectToServer: Management IP:{0} - exception:{1} - {2}", serverIP, ex.Message, ex.StackTrace);
                            // Clears a half-built connection so that the next retry starts from
                            // null.
                            DisconnectMng();
                        }
                    }
                    // Outside the inner try, so the timer callback is built even when connecting
                    // failed.
                    InitTimer();
                }
                catch (Exception ex) { PrtServer.WriteErr("ConnectToMng: exception:{0} - {1}", ex.Message, ex.StackTrace); }
            }
        }


        /// <summary>
        /// Final shutdown, run without taking syncObject. Each dispose step has its own try so one
        /// failure does not stop the rest.
        /// </summary>
        public static void CloseCommunication()
        {
            try
            {
                PrtServer.WriteInfo("ManagementCommunication.CloseCommunication");
                PrtServer.WriteEventLog($"Close management connection", EventLogEntryType.Information);
                try
                {
                    if (connection != null)
                    {
                        connection.ConnectionEvent -= new XmlConnectionEventHandler(Connection_ConnectionEvent);
                    }
                }
                catch (Exception ex)
                {
                    PrtServer.WriteWarn("CloseCommunication: tcpClient.ConnectionEvent -= tcpClient_ConnectionEvent exception:{0} - {1}", ex.Message, ex.StackTrace);
                    PrtServer.WriteEventLog("CloseCommunication: mngConnection.tcpConnection.Dispose exception:" + ex.Message, EventLogEntryType.Error);
                }
                try
                {
                    if (connection != null)
                    {
                        connection.Dispose();
                        connection = null;
                    }
                }
                catch (Exception ex)
                {
                    PrtServer.WriteInfo("CloseCommunication: mngConnection.tcpConnection.Dispose exception:{0} - {1}", ex.Message, ex.StackTrace);
                    PrtServer.WriteEventLog("CloseCommunication: mngConnection.tcpConnection.Dispose exception:" + ex.Message, EventLogEntryType.Error);
                }
                if (reconnectionTimer != null)
                {
                    reconnectionTimer.Dispose();
                    reconnectionTimer = null;
                }
                if (watchDogTimer != null)
                {
                    watchDogTimer.Dispose();
                    watchDogTimer = null;
                }
                if (watchXMLConfigTimer != null)
                {
                    watchXMLConfigTimer.Dispose();
                    watchXMLConfigTimer = null;
                }
                // After this, SendMngConnectionMsg and SendMngCmdMsgToInterpreter return early and
                // TimeOut ignores ticks.
                msgHandler = null;
                timerDelegate = null;
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("CloseCommunication: exception:{0} - {1}", ex.Message, ex.StackTrace);
                PrtServer.WriteEventLog("CloseCommunication: exception:" + ex.Message, EventLogEntryType.Error);
            }
        }
        public static void StopReconnectionTimer()
        {
            if (reconnectionTimer != null)
            {
                reconnectionTimer.Change(Timeout.Infinite, Timeout.Infinite);
                reconnectionTimer.Dispose();
                reconnectionTimer = null;
            }
        }
        /// <summary>
        /// First retry after 30 s, then every 20 s; the state value 0 is not read by
        /// CheckRetryCommunication. The timer keeps firing after a successful connect until
        /// StopReconnectionTimer is called.
        /// </summary>
        public static void StartReconnectionTimer()
        {
            reconnectionTimer = new Timer(new TimerCallback(ManagementConnectionServer.CheckRetryCommunication), 0, 30000, 20000);
        }
        /// <summary>
        /// Each tick opens a connection only when the current one is null and otherwise does
        /// nothing. A failed attempt is cleaned up by DisconnectMng so the next tick can try again.
        /// </summary>
        public static void CheckRetryCommunication(Object stateInfo)
        {
            lock (syncObject)
            {
                try
                {
                    if (connection == null)
                    {
                        try
                        {
                            PrtServer.WriteInfo("ManagementConnection: Try to connect to Management IP:{0} Port:{1}", serverIP, serverPort);

                            connection = new XmlClientConnection(serverIP, serverPort, 1);
                            connection.ConnectionEvent += new XmlConnectionEventHandler(Connection_ConnectionEvent);
                            connection.Connect();
                        }
                        catch (Exception ex)
                        {
                            PrtServer.WriteInfo("CheckRetryCommunication: management IP:{0} - exception:{1} - {2}", serverIP, ex.Message, ex.StackTrace);
                            DisconnectMng();

                        }
                    }
                }
                catch (Exception ex) { PrtServer.WriteErr("CheckRetryCommunication: exception:{0} - {1}", ex.Message, ex.StackTrace); }
            }
        }
        /// <summary>
        /// Drops the current connection without calling DisconnectMng, so the watchdog and config
        /// timers and loggedIn are left untouched and no ManagementDisconnected message is sent;
        /// reconnecting is left to the retry timer started at the end.
        /// </summary>
        public static void ReconnectToServer()
        {
            lock (syncObject)
            {
                try
                {
                    if (connection != null)
                    {
                        // Unsubscribed first so any event raised while the connection is disposed
                        // no longer reaches Connection_ConnectionEvent.
                        connection.ConnectionEvent -= new XmlConnectionEventHandler(Connection_ConnectionEvent);
                    }
                }
                catch (Exception ex)
                {
                    PrtServer.WriteWarn("ReconnectToServer: tcpClient.ConnectionEvent -= tcpClient_ConnectionEvent exception:{0} - {1}", ex.Message, ex.StackTrace);
                    PrtServer.WriteEventLog("ReconnectToServer: mngConnection.tcpConnection.Dispose exception:" + ex.Message, EventLogEntryType.Error);
                }
                try
                {
                    if (connection != null)
                    {
                        connection.Dispose();
                        connection = null;
                    }
                }
                catch (Exception ex)
                {
                    PrtServer.WriteInfo("ReconnectToServer: mngConnection.tcpConnection.Dispose exception:{0} - {1}", ex.Message, ex.StackTrace);
                    PrtServer.WriteEventLog("ReconnectToServer: mngConnection.tcpConnection.Dispose exception:" + ex.Message, EventLogEntryType.Error);
                }
                StartReconnectionTimer();
            }
        }

        /// <summary>
        /// Common send path for every Tx command. With no connection it logs and returns; when
        /// connected and given a command it sends and returns. Only XmlConnectionException from
        /// Send is caught; a null command or an unconnected connection falls through to the
        /// not-connected log.
        /// </summary>
        public static void ManagementSendCommand(XmlCommand command)
        {
            lock (syncObject)
            {
                if (connection == null)
                {
                    if (ServiceCmds.printTxManagementCommands)
                    {
                        PrtServer.WriteInfo("ManagementSendCommand: Error Management not found");
                    }
                    return;
                }

                if (connection != null && connection.Connected && command != null)
                {
                    if (ServiceCmds.printTxManagementCommands && ServiceCmds.printInternalMessages)
                    {
                        PrtServer.WriteInfo("Tx Management command: {0} ", command.ID);
                    }
                    try
                    {
                        connection.Send(command);
                        return;
                    }
                    catch (XmlConnectionException ex)
                    {
                        PrtServer.WriteErr("ManagementSendCommand: Management IP:{0} - exception:{1} - {2}", serverIP, ex.Message, ex.StackTrace);
                        // Same teardown as a connection Error event, so the retry timer can open a
                        // new connection.
                        DisconnectMng();
                        SendMngConnectionMsg(MessageType.ManagementDisconnected);
                        return;
                    }
                }
                if (ServiceCmds.printTxManagementCommands)
                {
                    PrtServer.WriteInfo("ManagementSendCommand: management IP:{0} connection found but not connected !!", serverIP);
                }
            }
        }

        #region ITimerTimeOut Members

        /// <summary>
        /// Handles timer ticks under the shared lock; it returns at once once CloseCommunication
        /// has cleared timerDelegate.
        /// </summary>
        void ITimerTimeOut.TimeOut(TimerMessageCommand timerMessage)
        {
            lock (syncObject)
            {
                try
                {
                    if (timerDelegate == null)
                    {
                        return;
                    }
                    switch (timerMessage)
                    {
                        case TimerMessageCommand.WatchDogManagement:
                            // Sends AM_WatchDog on each watchdog tick, every 10 s after the first
                            // 5 s.
                            TxManagementCommand.WatchDog();
                            break;
                        case TimerMessageCommand.WatchXMLConfigFile:
                            // Toggle: a call while no config timer exists requests the XML config
                            // and starts the timer; a call while one exists only stops it.
                            // Example: StartWatchXMLConfigTimer at t=0, the tick at t=10 s finds
                            // the timer set and stops it without sending a request.
                            if (watchXMLConfigTimer == null)
                            {
                                TxManagementCommand.RequestXMLConfig();
                                StartWatchXMLConfigTimer();
                            }
                            else
                            {
                                StopWatchXMLConfigTimer();
                            }
                            break;
                        default:
                            PrtServer.WriteInfo("ManagementConnectionServer.ITimerTimeOut.TimeOut: Error unknown timer message:{0}", timerMessage);
                            break;
                    }
                }
                catch (Exception ex) { PrtServer.WriteInfo("ManagementConnectionServer.ITimerTimeOut.TimeOut: exception:{0} - {1}", ex.Message, ex.StackTrace); }
            }
        }
        #endregion // ITimerTimeOut Members
    }
}
