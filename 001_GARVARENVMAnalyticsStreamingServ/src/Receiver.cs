/*
 * Manages one camera's metadata connection and forwards its events as messages to the shared
 * MessageHandler. In standalone mode it uses a CameraMetaDataReceiver; otherwise it uses a
 * MetaDataReceiver on the camera's streaming endpoint. Before each message goes out, the handlers
 * update the camera's state flags. InterpretMetaData parses raw metadata into one reused frame,
 * throttles it by the configured maximum frame rate, and publishes a clone to LastMetaDataFrame.
 * Timers for holding the RTP stream and starting metadata post to the same handler, and TimeOut
 * sends the matching streaming command. m_Lock serializes parsing, timer changes and timeout
 * handling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.MetaData.Stream;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class Receiver : IDisposable, ITimerTimeOut
    {
        #region Constructor...
        public Receiver(CameraConfig camConf, MessageHandler msgHandler, bool standaloneMode)
        {
            m_MsgHandler = msgHandler;
            m_standaloneMode = standaloneMode;
            CameraConfig = camConf;

            m_MetaDataReader = new MetaDataReader();

            m_Lock = new Object();
            // Timers created in StartTimer post their TimerMessageMsg state through this delegate,
            // so timer events arrive at the same handler as receiver messages.
            timerDelegate = msgHandler.Invoke;
            // This one frame is reused and cleared on every InterpretMetaData call; only clones of
            // it are published.
            m_CurrentFrame = new MetaDataFrame(camConf);

            // throttling of sent frames
            if (SettingsReader.SrvSettings.MaxFPSMetadata > 0 &&
                SettingsReader.SrvSettings.MaxFPSMetadata <= m_maxFPSMetadata)
            {
                // Throttling only applies when the setting is between 1 and m_maxFPSMetadata (30).
                // For example, a setting of 10 gives 1000 / 10 = 100 ms between frames. Outside
                // that range the interval stays 0, and DroppedFrame returns false before it is
                // used.
                m_minTickBetweenFrames = 1000 / SettingsReader.SrvSettings.MaxFPSMetadata;
            }
            
            // Both receiver types share the same four handlers, so code downstream of the message
            // handler does not depend on the mode.
            if (m_standaloneMode)
            {
                m_CameraMetaDataReceiver = new CameraMetaDataReceiver();
                m_CameraMetaDataReceiver.DataReceived += receiver_DataReceived;
                m_CameraMetaDataReceiver.ConnectionEstablished += receiver_ConnectionEstablished;
                m_CameraMetaDataReceiver.ConnectionLost += receiver_ConnectionLost;
                m_CameraMetaDataReceiver.Error += receiver_Error;
            }
            else
            {
                m_MetaDataReceiver = new MetaDataReceiver();
                m_MetaDataReceiver.DataReceived += receiver_DataReceived;
                m_MetaDataReceiver.ConnectionEstablished += receiver_ConnectionEstablished;
                m_MetaDataReceiver.ConnectionLost += receiver_ConnectionLost;
                m_MetaDataReceiver.Error += receiver_Error;
            }
        }
        #endregion

        #region Private members

        private bool m_standaloneMode = false;
        private bool disposed;
        /// <summary>
        /// Millisecond timestamp of the last frame DroppedFrame looked at, whether or not that
        /// frame was dropped.
        /// </summary>
        private double m_lastTickFrameSent;
        /// <summary>
        /// Milliseconds accumulated since frames were last let through; DroppedFrame spends one
        /// interval from it for each frame it passes.
        /// </summary>
        private double m_tickDifferenceBuffer = 0;
        private double m_minTickBetweenFrames;
        /// <summary>
        /// Upper bound on the configured metadata rate; above it, throttling is switched off
        /// entirely.
        /// </summary>
        private int m_maxFPSMetadata = 30;
        private bool m_firstFrame = true;
        /// <summary>
        /// Serializes InterpretMetaData, StartTimer, StopTimer and TimeOut. TimeOut calls
        /// StartTimer and StopTimer while holding it, which works because C# locks are re-entrant
        /// on the same thread.
        /// </summary>
        private Object m_Lock;
        private Timer m_holdRtpStreamTimer;
        private Timer m_startMetaDataTimer;
        private MessageHandler m_MsgHandler;
        private MetaDataReceiver m_MetaDataReceiver;
        private CameraMetaDataReceiver m_CameraMetaDataReceiver;
        private MetaDataReader m_MetaDataReader;
        private MetaDataFrame m_CurrentFrame;
        private TimerCallback timerDelegate; 
        private List<MetaObjectEx> m_ClearedObjectList;
        #endregion

        #region Public properties
        public CameraConfig CameraConfig { get; }
        public bool MadReceiverError { get; set; }
        #endregion  

        /// <summary>
        /// Looks up the first frame in LastMetaDataFrame whose camera number matches the argument,
        /// which need not be this receiver's camera, and logs each display object of each analytic
        /// module. If no frame matches, only the header line is logged. Any exception, including a
        /// module value that is not a List&lt;DisplayObject&gt;, is logged, not thrown.
        /// </summary>
        public void PrintAllMetaObjects(uint cameraNumber)
        {
            try
            {
                PrtServer.WriteInfo("-------- List of all displayed objects for camera number {0}  -------------", cameraNumber);
                if (LastMetaDataFrame.Data.Count == 0)
                {
                    PrtServer.WriteInfo("No frame received");
                    return;
                }

                MetaDataFrame frame = null;
                foreach (MetaDataFrame df in LastMetaDataFrame.Data)
                {
                    if (df.CameraConfig.Camera.CameraNumber == cameraNumber)
                    {
                        frame = df;
                        break;
                    }
                }

                if (frame != null)
                {
                    if (frame.FunctionModuleDisplayObjects.Count == 0)
                    {
                        PrtServer.WriteInfo("  ----  No Object found , CameraUID: {0} --", frame.CameraUID);
                    }
                    else
                    {
                        PrtServer.WriteInfo("  ----  {0} Analytic module object(s) found , CameraUID: {1} --", 
                        frame.FunctionModuleDisplayObjects.Count, frame.CameraUID);
                    }
                    // The entries are read as DictionaryEntry, so the collection is enumerated
                    // non-generically: the key is the module and the value is that module's list
                    // of display objects.
                    foreach (DictionaryEntry moduleObjects in frame.FunctionModuleDisplayObjects)
                    {
                        foreach (DisplayObject displayObject in (List<DisplayObject>)moduleObjects.Value)
                        {
                            PrtServer.WriteInfo("\t DisplayID:{0} AnalyticModule:{1} ElementId:{2} ",
                                displayObject.DisplayID, moduleObjects.Key.ToString(), displayObject.ElementId.ToString());
                        }
                    }

                    PrtServer.WriteInfo("--------");
                }            
            }
            catch(Exception ex)
            {
                PrtServer.WriteErr("Receiver.PrintAllMetaObjects: exception:{0} - {1}", ex.Message, ex.StackTrace);
            }
        }

        #region TimerfKit...
        /// <summary>
        /// HoldRtpStream creates a one-shot timer that fires once after dueTime. StartMetaData
        /// fires after dueTime and then every 60 s. For any other command no timer is made, and the
        /// log shows 0 s. timeInterval only feeds the log line; it does not set the real timing.
        /// </summary>
        internal void StartTimer(Object sender, TimerMessageCommand timerCommand, int dueTime)
        {
            float timeInterval = 0;

            lock (m_Lock)
            {
                try
                {
                    var tMsg = new TimerMessageMsg(sender, timerCommand, DateTime.UtcNow);

                    if (timerCommand == TimerMessageCommand.HoldRtpStream)
                    {
                        timeInterval = 20000;
                        this.m_holdRtpStreamTimer = new Timer(timerDelegate, tMsg, dueTime, Timeout.Infinite);
                    }
                    else if (timerCommand == TimerMessageCommand.StartMetaData)
                    {
                        timeInterval = 60000;
                        this.m_startMetaDataTimer = new Timer(timerDelegate, tMsg, dueTime, 60000);
                    }

                    if (ServiceCmds.printTimerServCommands)
                    {
                        PrtServer.WriteInfo("Receiver: Timer command:{0} time in sec:{1}",
                                tMsg.TimerCommand, (timeInterval / 1000));
                    }
                }
                catch (Exception ex)
                {
                    PrtServer.WriteInfo("Receiver.StartTimer: exception:{0} - {1}",
                                ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Stops and releases the timer for the given command and sets its field to null, so a
        /// second stop, and the later Dispose, skip it. tMsg is built only so the log line can name
        /// the command.
        /// </summary>
        internal void StopTimer(Object sender, TimerMessageCommand timerCommand)
        {
            lock (m_Lock)
            {
                try
                {
                    var tMsg = new TimerMessageMsg(sender, timerCommand, DateTime.UtcNow);

                    if (timerCommand == TimerMessageCommand.HoldRtpStream)
                    {
                        if (m_holdRtpStreamTimer != null)
                        {
                            // The timer is disarmed before being disposed, so no further callbacks
                            // are scheduled while it is released.
                            m_holdRtpStreamTimer.Change(Timeout.Infinite, Timeout.Infinite);
                            m_holdRtpStreamTimer.Dispose();
                            m_holdRtpStreamTimer = null;
                        }
                    }
                    else if (timerCommand == TimerMessageCommand.StartMetaData)
                    {
                        if (m_startMetaDataTimer != null)
                        {
                            m_startMetaDataTimer.Change(Timeout.Infinite, Timeout.Infinite);
                            m_startMetaDataTimer.Dispose();
                            m_startMetaDataTimer = null;
                        }
                    }

                    if (ServiceCmds.printTimerServCommands)
                    {
                        PrtServer.WriteInfo("Receiver: Timer stopped command:{0}",
                            tMsg.TimerCommand);
                    }
                }
                catch (Exception ex)
                {
                    PrtServer.WriteInfo("Receiver.StopTimer: exception:{0} - {1}",
                            ex.Message, ex.StackTrace);
                }
            }
        }

        #endregion

        #region Receiver methods...

        /// <summary>
        /// Exceptions from starting the receiver are logged and swallowed, so callers get no signal
        /// that the start failed.
        /// </summary>
        public void StartReceiver()
        {
            try
            {
                if (m_standaloneMode)
                {
                    m_CameraMetaDataReceiver.Start(CameraConfig);
                }
                else
                {
                    m_MetaDataReceiver.Start(CameraConfig.StreamingIPPort.iPAddress,
                        CameraConfig.StreamingIPPort.port);
                }

                //no timers in standalone mode
                if (!m_standaloneMode)
                {
                    // Rebinds the timer callback to the message handler; standalone mode uses no
                    // timers, so it skips this.
                    InitTimer();
                }
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("Receiver.StartReceiver: exception:{0} - {1}",
                    ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Stops whichever receiver the constructor created; as in StartReceiver, failures are only
        /// logged.
        /// </summary>
        public void StopReceiver()
        {
            try
            {
                if (m_standaloneMode)
                {
                    m_CameraMetaDataReceiver.Stop();
                }
                else
                {
                    m_MetaDataReceiver.Stop();
                }

                //no timers in standalone mode
                if (!m_standaloneMode)
                {
                    InitTimer();
                }
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("Receiver.StopReceiver: exception:{0} - {1}",
                    ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends the command's numeric value together with the camera UID and its streaming address
        /// and port through TxManagementCommand. There is no try/catch here, so exceptions reach
        /// the caller; TimeOut catches them.
        /// </summary>
        public void SendStreamingCommand(StreamingCommand streamingCommand)
        {
            string ipaddress;
            int port;

            ipaddress = CameraConfig.StreamingIPPort.iPAddress;
            port = CameraConfig.StreamingIPPort.port;

            TxManagementCommand.StreamingCommand(CameraConfig.CameraUID, (int)streamingCommand,
            ipaddress, port, 0);
        }
        #endregion

        /// <summary>
        /// Parsing happens under m_Lock because m_CurrentFrame and the throttling state are shared
        /// between calls. A null input returns without publishing anything.
        /// </summary>
        public void InterpretMetaData(byte[] data)
        {
            if (data == null)
            {
                return;
            }
            lock (m_Lock)
            {
                try
                {
                    // The frame is reused, so results from the previous call are cleared before
                    // parsing.
                    m_CurrentFrame.ClearMetaDataLists();
                    byte[] filteredData = GetFilteredData(data);
                    
                    // MAD parsing runs on every frame, including frames that throttling will drop.
                    m_CurrentFrame.ParseMetaDataToMADMilestone(data, filteredData);

                    // Only frames that pass the rate limit get MIP and, unless disabled in
                    // settings, SVG parsing.
                    if (!DroppedFrame())
                    { 
                        m_CurrentFrame.ParseMetaDataToMIPMilestone(data, filteredData);
                        if (!SettingsReader.SrvSettings.DisableSVGServer)
                        {
                            m_CurrentFrame.ParseMetaDataToSVG(data);
                        }
                    }

                    // add new frame
                    LastMetaDataFrame.Refresh((MetaDataFrame)m_CurrentFrame.Clone());
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("MetaDataReceiver.InterpretMetaData: exception: {0} - {1}", ex.Message, ex.StackTrace);
                }
            }
        }

        #region Other methods...

        /// <summary>
        /// Finds the first stored frame for this receiver's camera UID and clears its lists in
        /// place. This runs without m_Lock. m_ClearedObjectList is set to a new list and back to
        /// null without other use here.
        /// </summary>
        internal void ClearAllDisplayedObjects()
        {
            try
            {
                m_ClearedObjectList = null;
                m_ClearedObjectList = new List<MetaObjectEx>();
                foreach (MetaDataFrame md in LastMetaDataFrame.Data)
                {
                    if (md.CameraConfig.Camera.CameraUID == CameraConfig.CameraUID)
                    {
                        md.ClearMetaDataLists();
                        break;
                    }
                }
                m_ClearedObjectList = null;
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("Receiver.ClearAllDisplayedObjects: exception:{0} - {1}",
                e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Rebinds timerDelegate to the current message handler; timers created after this call use
        /// it.
        /// </summary>
        private void InitTimer()
        {
            try
            {
                timerDelegate = m_MsgHandler.Invoke;
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("Receiver.InitTimer: exception:{0} - {1}",
                e.Message, e.StackTrace);
            }
        }

        #region MessageHandler...

        /// <summary>
        /// The four Send methods below do nothing when no message handler is set; otherwise they
        /// wrap the arguments in the matching message type and invoke the handler synchronously on
        /// the receiver's calling thread.
        /// </summary>
        private void SendReceiverCmdMsgToInterpreter(MessageType messageType, uint cameraUID, int dataType, byte[] data)
        {
            if (m_MsgHandler == null)
            {
                return;
            }
            ReceiverDataReceivedMsg message = new ReceiverDataReceivedMsg(this, messageType, cameraUID, dataType, data);
            m_MsgHandler.Invoke(message);
        }

        private void SendReceiverConnectionMsgToInterpreter(MessageType messageType,
            System.Net.IPAddress remoteIP, int remotePort)
        {
            if (m_MsgHandler == null)
            {
                return;
            }
            ReceiverConnectionMsg message = new ReceiverConnectionMsg(this, messageType, remoteIP, remotePort);
            m_MsgHandler.Invoke(message);
        }

        private void SendReceiverDisconnectionMsgToInterpreter(MessageType messageType,
            System.Net.IPAddress remoteIP, int remotePort)
        {
            if (m_MsgHandler == null)
            {
                return;
            }
            ReceiverDisconnectionMsg message = new ReceiverDisconnectionMsg(this, messageType, remoteIP, remotePort);
            m_MsgHandler.Invoke(message);
        }

        private void SendReceiverErrorMsgToInterpreter(MessageType messageType, MetaDataReceiverError error, Exception e)
        {
            if (m_MsgHandler == null)
            {
                return;
            }
            ReceiverErrorMsg message = new ReceiverErrorMsg(this, messageType, error, e);
            m_MsgHandler.Invoke(message);
        }
        #endregion

        #endregion

        #region MetaDataReceiver Event Handler...
        /// <summary>
        /// Each event handler below updates the camera state flag first and then notifies the
        /// handler, so the flag is already current when the message is processed.
        /// </summary>
        private void receiver_ConnectionEstablished(Object sender, System.Net.IPAddress remoteIP, int remotePort)
        {
            CameraConfig.CamState.ReceiverDisconnect = false;

            SendReceiverConnectionMsgToInterpreter(MessageType.ReceiverConnected, remoteIP, remotePort);
        }
        /// <summary>
        /// Raw bytes are not parsed here; they are passed on with the camera UID and data type in a
        /// ReceiverDataReceived message.
        /// </summary>
        private void receiver_DataReceived(Object sender, int dataType, byte[] data)
        {
            uint camNumber = this.CameraConfig.Camera.CameraUID;

            CameraConfig.CamState.ReceiverDisconnect = false;
            this.SendReceiverCmdMsgToInterpreter(MessageType.ReceiverDataReceived, camNumber, dataType, data);
        }
        /// <summary>
        /// ReceiverFail is only set here; none of the handlers shown clears it again.
        /// </summary>
        private void receiver_Error(Object sender, MetaDataReceiverError error, Exception e)
        {
            CameraConfig.CamState.ReceiverFail = true;

            this.SendReceiverErrorMsgToInterpreter(MessageType.ReceiverError, error, e);
        }
        private void receiver_ConnectionLost(Object sender, System.Net.IPAddress remoteIP, int remotePort)
        {
            CameraConfig.CamState.ReceiverDisconnect = true;
            this.SendReceiverDisconnectionMsgToInterpreter(MessageType.ReceiverDisconnected, remoteIP, remotePort);
        }

        #endregion       

        #region helper methods

        /// <summary>
        /// Applies the display filter from server settings using a short-lived MetaDataReader that
        /// is disposed after each call. If filtering fails, it returns the unfiltered input, so
        /// callers always get a non-null array for non-null input.
        /// </summary>
        private byte[] GetFilteredData(byte[] data)
        {
            byte[] filteredData = null;
            
            using (var tempMetaDataReader = new MetaDataReader())
            {
                tempMetaDataReader.Data = data;
                var filterParameter = new FilterParameter
                {
                    PreAlarmObjects = SettingsReader.SrvSettings.FilterParameter.PreAlarmObjects,
                    SleepingObjects = SettingsReader.SrvSettings.FilterParameter.SleepingObjects,
                    ObjectTraces = SettingsReader.SrvSettings.FilterParameter.ObjectTraces,
                    DetectionZones = SettingsReader.SrvSettings.FilterParameter.DetectionZones,
                    ShowDiagnosticInfo = SettingsReader.SrvSettings.FilterParameter.ShowDiagnosticInfo
                };
                tempMetaDataReader.SetFilterParameter(filterParameter);
                if (tempMetaDataReader.TryGetFilteredData(out filteredData))
                {
                    return filteredData;
                }
            }
            return data;
        }

        /// <summary>
        /// Rate limiter for metadata frames. Elapsed time goes into a buffer, a frame passes when
        /// the buffer holds at least one interval, and each passed frame spends exactly one
        /// interval. Example with a 100 ms interval and frames at 0, 40, 80, 130 and 200 ms: 0
        /// passes as the first frame; 40 and 80 are dropped (buffer 40, then 80); 130 passes
        /// (buffer 130, leaving 30); 200 passes (buffer 100, leaving 0). After a long gap the
        /// buffer stays large. For example, a 500 ms pause lets the next frame and four more pass
        /// back to back.
        /// </summary>
        bool DroppedFrame()
        {
            if (SettingsReader.SrvSettings.MaxFPSMetadata == 0 ||
                SettingsReader.SrvSettings.MaxFPSMetadata > m_maxFPSMetadata)
            {
                return false;
            }

            // The high-resolution Stopwatch timestamp is converted to milliseconds so it is in the
            // same unit as m_minTickBetweenFrames.
            TimeSpan ts = TimeSpan.FromSeconds(Stopwatch.GetTimestamp() / (double)Stopwatch.Frequency);
            double ticksNow = ts.TotalMilliseconds;

            // first frame
            if (m_firstFrame)
            {
                // The first frame only sets the baseline and is always passed.
                m_lastTickFrameSent = ticksNow;
                m_firstFrame = false;
            }
            else
            {
                // add number of ticks since last check
                m_tickDifferenceBuffer += ticksNow - m_lastTickFrameSent;

                // reset time of last frame sent
                m_lastTickFrameSent = ticksNow;

                // if not enough ticks have passed 
                if (m_tickDifferenceBuffer < m_minTickBetweenFrames)
                {
                    // drop frame
                    return true;
                }

                // remove one frame from the lag buffer
                m_tickDifferenceBuffer -= m_minTickBetweenFrames;
            }
            
            return false;
        }
        #endregion

        #region Dispose...

        #region Object destructor...

        ~Receiver()
        {
            Dispose(false);
        }

        #endregion

        #region disposing code...
        /// <summary>
        /// The disposed flag makes repeated calls do nothing. From the finalizer (disposing false),
        /// only the flag is set, because the managed objects referenced here may already have been
        /// finalized.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.m_MetaDataReceiver != null)
                    {
                        this.m_MetaDataReceiver.Dispose();
                    }

                    if (this.m_CameraMetaDataReceiver != null)
                    {
                        this.m_CameraMetaDataReceiver.Dispose();
                    }

                    if (this.m_MetaDataReader != null)
                    {
                        this.m_MetaDataReader.Dispose();
                    }

                    if (this.m_MetaDataReceiver != null)
                    {
                        this.m_MetaDataReceiver = null;
                    }

                    // Timers are disposed without first being disarmed, and their fields are not
                    // reset here.
                    if (m_holdRtpStreamTimer != null)
                    {
                        m_holdRtpStreamTimer.Dispose();
                    }

                    if (m_startMetaDataTimer != null)
                    {
                        m_startMetaDataTimer.Dispose();
                    }

                    if (timerDelegate != null)
                    {
                        timerDelegate = null;
                    }
                }

                disposed = true;
            }
        }
        #endregion

        #region IDisposable implementation...
        public void Dispose()
        {
            Dispose(true);
            // Dispose has already done the cleanup, so the finalizer's Dispose(false) call is not
            // needed.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
        /// <summary>
        /// Handles a timer command under m_Lock. If the management connection is down, both timers
        /// are stopped and no command is sent.
        /// </summary>
        void ITimerTimeOut.TimeOut(TimerMessageCommand timerMessage)
        {
            lock (m_Lock)
            {
                try
                {
                    if (CameraConfig == null) return;

                    if (!ManagementConnectionServer.Connected)
                    {
                        this.StopTimer(this, TimerMessageCommand.StartMetaData);
                        this.StopTimer(this, TimerMessageCommand.HoldRtpStream);
                        return;
                    }
                    switch (timerMessage)
                    {
                        case TimerMessageCommand.HoldRtpStream:
                            // Sends the hold command and rearms the one-shot timer for another 20
                            // s, so the command repeats for as long as the management connection
                            // stays up.
                            SendStreamingCommand(StreamingCommand.HoldRtpStream);
                            this.StartTimer(this, TimerMessageCommand.HoldRtpStream, 20000);
                            break;
                        case TimerMessageCommand.StartMetaData:
                            // Only the command is sent here, because the StartMetaData timer from
                            // StartTimer is already periodic.
                            SendStreamingCommand(StreamingCommand.StartMetaData);
                            break;
                        default:
                            PrtServer.WriteInfo("Receiver.ITimerTimeOut.TimeOut: Error unknown timer message :{0}",
                                timerMessage);
                            break;
                    }
                }
                catch (Exception ex)
                {

                    PrtServer.WriteInfo("Receiver ITimerTimeOut.TimeOut: exception:{0} - {1}",
                        ex.Message, ex.StackTrace);

                }
            }
        }
    }
}
