/*
 * Runs the service's start and stop sequence and a single worker thread that handles incoming
 * messages one at a time. Start first calls Stop to tear down any earlier run. It then loads
 * settings from a path read from the registry, sets up logging, and starts the worker thread. Next
 * it registers the static OnMessage as the message callback, either for the management connection
 * or, in standalone mode, for the netterm server and receiver setup. OnMessage can run on any
 * thread: it puts the message in a synchronized static queue and signals event 1, and the worker
 * empties the queue into CommandInterpreter. Stop signals event 0 to end the worker, then closes
 * connections, clears the queue and stops logging. A small helper also sets the Windows system
 * clock.
 */
namespace GARVAREN.VM.AnalyticsStreamingServer
{
    using System;
    using System.Collections;
    using System.Configuration.Install;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.ServiceProcess;
    using System.Text;
    using System.Threading;
    using System.Xml.Serialization;
    
    using GARVAREN.VM.MetaData;
    using GARVAREN.VM.Messaging;
    using GARVAREN.VM.SysConf;
    using GARVAREN.VM.Messaging.Commands;

    public class AnalyticsStreamingServer
    {
        #region worker thread method

        /// <summary>
        /// Static so that the static OnMessage can reach it; OnMessage fills it and the worker
        /// thread empties it, and the synchronized wrapper lets these different threads share it.
        /// </summary>
        private static Queue m_msgQueue;
        private Thread m_workerThread;
        /// <summary>
        /// Index 0 asks the worker to exit and index 1 means a message was queued; when both are
        /// set, WaitAny returns the lower index, so a stop request wins over pending messages.
        /// </summary>
        private static AutoResetEvent[] m_eventsArr;
        /// <summary>
        /// Constructor of AnalyticsStreamingServer class
        /// </summary>
        public AnalyticsStreamingServer()
        {
            // The static queue and events are created here, so an instance must exist before Start
            // or OnMessage use them; each new instance replaces them for every instance.
            m_msgQueue = Queue.Synchronized(new Queue());
            int i;
            int size = 2;    // end of worker thread message handle + OnMessage event
            m_eventsArr = new AutoResetEvent[size];

            // Both events start unsignaled; an AutoResetEvent releases one wait per Set and then
            // resets itself.
            for (i = 0; i < size; i++)
                m_eventsArr[i] = new AutoResetEvent(false);
        }

        #endregion //worker thread method  

        public void Start()
        {
            try
            {
                // Stopping first makes a repeated Start replace the previous worker and
                // connections; on the first call there is no worker, so Stop only runs the close
                // steps and logs.
                Stop(false);

                try
                {
                    // With no registry path, Start returns before logging, starting the worker or
                    // registering any handler.
                    if (string.IsNullOrEmpty(SettingsXML.ReadRegPath()))
                    {
                        return;
                    }

                    string ssetPathFilename = SettingsXML.SettingsPathFilename;

                    if (!string.IsNullOrEmpty(ssetPathFilename))
                    {
                        // A failed deserialize is only logged; the service command file is still
                        // read from the same path.
                        if (!SettingsXML.LoadSettingsXML(ssetPathFilename))
                            PrtServer.WriteErr("AnalyticsStreamingServer.Start: could not read deserialize XML");

                        ServiceCmds.ReadServiceCmdFile(ssetPathFilename);
                    }
                    else
                    {
                        PrtServer.WriteErr("AnalyticsStreamingServer.Start: could not read settings");
                    }

                    PrtServer.LogPath = SettingsXML.MainPath + "\\Log";
                    // The settings are multiplied by 1024L twice, megabytes to bytes: a setting of
                    // 10 gives 10,485,760.
                    PrtServer.BaseLogFileMaxSize = SettingsReader.SrvSettings.BaseLogFileMaxSize * 1024L * 1024L;
                    PrtServer.RollingLogFileMaxSize = SettingsReader.SrvSettings.RollingLogFileMaxSize * 1024L * 1024L;
                    // Any XMLConfig.xml already in the data folder is deleted on every start,
                    // before the standalone path below may write one again.
                    string cameraConfigFile = Path.Combine(SettingsXML.MainPath, "XMLConfig.xml");
                    if (System.IO.File.Exists(cameraConfigFile))
                        System.IO.File.Delete(cameraConfigFile);



                    // Only standalone mode starts the netterm server here, with OnMessage as its
                    // handler.
                    if (SettingsReader.SrvSettings.StandaloneMode)
                    {
                        StartPrtServer();
                    }
                }
                catch (Exception ex)
                {
                    // An initialization failure is logged and Start still goes on to start the
                    // worker and register handlers.
                    PrtServer.WriteErr("Netterm server initialization failed.\nException:\n{0}", ex.ToString());
                }
                PrtServer.WriteInfo("----- " + AnalyticsStreamingServerConstants.svcDescription + " begins to start ------");
                PrintSWVersions();

                //start read message thread
                try
                {
                    // Messages that arrive before the worker first waits are not lost: they stay
                    // queued and event 1 stays signaled until the worker consumes it.
                    m_workerThread = new Thread(WorkerThreadMethod);
                    m_workerThread.Start();


                    //set server socket incoming messages handler
                    SysConf.msghandler = new MessageHandler(OnMessage);

                    // Managed mode hands OnMessage to the management connection; standalone mode
                    // builds metadata config from the camera list instead.
                    if (!SettingsReader.SrvSettings.StandaloneMode)
                        ManagementConnectionServer.ConnectToMng(new MessageHandler(OnMessage));
                    else
                    {
                        PrtServer.WriteInfo("Running in Standalone mode: Metadata is only received by camera");
                        // The metadata XML file is saved only when this returns true, and the
                        // receiver manager starts only when a camera list exists.
                        bool cameraConfigHasOnvifId = VMDescMetadataConfig.VMDescMetadataInit(CameraConfiguration.CameraConfigList);
                        if (cameraConfigHasOnvifId)
                            VMDescMetadataConfig.SaveVMDescMetadataXMLConfigFile();
                        if (CameraConfiguration.CameraConfigList != null)
                            SysConf.InitializeReceiverManager();
                    }
                    // The HTTP connection is set up unless the setting disables it.
                    if (!SettingsReader.SrvSettings.DisableSVGServer)
                        HttpServerCommunication.ConnectionInit();
                    else
                        PrtServer.WriteInfo("SVG server is disabled: no SVG request posible");
                    PrtServer.WriteInfo("----- " + AnalyticsStreamingServerConstants.svcDescription + " started ------");
                }
                catch (Exception ex)
                {
                    // A failure here is logged, but a worker thread that has already started keeps
                    // running.
                    PrtServer.WriteErr("AnalyticsStreamingServer.Start: exception:{0} - {1}", ex.Message, ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("AnalyticsStreamingServer.Start: exception:{0} - {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Each close step has its own try block, so one failing step does not skip the ones after
        /// it; PrtServer is stopped last, so later errors go to the console.
        /// </summary>
        public void Stop(bool shutdown)
        {
            PrtServer.WriteInfo("AnalyticsStreamingServer.Stop: Shutdown:{0}", shutdown);
            try
            {
                if (m_workerThread != null)
                {
                    try
                    {
                        PrtServer.WriteInfo("AnalyticsStreamingServer.Stop: Shutdown:{0} eventsArr[0].Set - close worker thread", shutdown);
                        // The worker leaves its loop only when it returns to WaitAny, and it first
                        // empties the whole queue, so a long queue can use up the 2-second join.
                        m_eventsArr[0].Set();

                        if (!m_workerThread.Join(2000))
                        {
                            m_workerThread.Abort();
                            m_workerThread.Join();
                            // Resetting after an abort clears a Set that the aborted thread never
                            // consumed; left signaled, the auto-reset event would make the next
                            // worker exit at once.
                            m_eventsArr[0].Reset();
                            PrtServer.WriteInfo("AnalyticsStreamingServer.Stop: Shutdown:{0} workerThread.Aborted", shutdown);
                        }
                    }
                    catch (Exception ex)
                    {
                        PrtServer.WriteErr("AnalyticsStreamingServer.Stop: workerThread.Abort: exception:{0} - {1}", ex.Message, ex.StackTrace);
                    }
                    // The field is cleared even when the abort throws, so the next Start makes a
                    // new thread.
                    m_workerThread = null;
                }
                try
                {
                    ManagementConnectionServer.CloseCommunication();
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("AnalyticsStreamingServer.Stop: FreeManagementList: exception:{0} - {1}", ex.Message, ex.StackTrace);
                }

                try
                {
                    SvgStreams.FreeHttpStreamerList();
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("AnalyticsStreamingServer.Stop: FreeHttpStreamerList: exception:{0} - {1}", ex.Message, ex.StackTrace);
                }
                try
                {
                    HttpServerCommunication.CloseConnection();
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("AnalyticsStreamingServer.Stop: Close http connection: exception:{0} - {1}", ex.Message, ex.StackTrace);
                }
                try
                {
                    LastMetaDataFrame.FreeLastMetaObjectList();
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("AnalyticsStreamingServer.Stop: FreeLastMetaObjectLists: exception:{0} - {1}", ex.Message, ex.StackTrace);
                }
                // The remote event manager is closed only when the configured trigger type,
                // compared as an int, is not TCPNotification (22001).
                if (SettingsReader.SrvSettings.TriggerRemoteVMSType != (int)TriggerRemoteVMSType.TCPNotification)
                {
                    try
                    {
                        MilestoneEventManager.CloseMilestoneEvent();
                    }
                    catch (Exception ex)
                    {
                        PrtServer.WriteErr("AnalyticsStreamingServer.Stop: MilestoneEventManager.CloseMilestoneEvent: exception:{0} - {1}", ex.Message, ex.StackTrace);
                    }

                }

                PrtServer.WriteInfo("AnalyticsStreamingServer.Stop: Shutdown:{0} finished", shutdown);
                try
                {
                    // The queue is cleared after the worker has ended, so messages left from this
                    // run are not handled by the next worker.
                    if (m_msgQueue != null)
                        m_msgQueue.Clear();
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("AnalyticsStreamingServer.Stop: msgQueue.Clear: exception:{0} - {1}", ex.Message, ex.StackTrace);
                }
                try
                {
                    PrtServer.Stop();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Logs the file version of every file in the executable's folder, and of files one folder
        /// level down, skipping files with no version. Each header line is inserted at position 0,
        /// so the headers run in reverse order and the text begins "Software Version:".
        /// </summary>
        public static void PrintSWVersions()
        {
            try
            {
                string exeFileName = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                string execPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                StringBuilder swVer = new StringBuilder();
                DirectoryInfo di = new DirectoryInfo(execPath);
                foreach (var file in di.GetFiles()) //exe and dll
                {
                    string versionStr = FileVersionInfo.GetVersionInfo(file.FullName).FileVersion;
                    if (string.IsNullOrEmpty(versionStr)) //not versionable (pdb, xml files)
                        continue;

                    versionStr = versionStr.Replace(" ", "");
                    versionStr = versionStr.Replace(",", ".");

                    // The executable's line is inserted at the front, so it comes before the other
                    // files whatever order GetFiles returns.
                    if (file.Name == exeFileName)
                    {
                        swVer.Insert(0,
                            string.Format("\r\n  {0} - {1}, {2}", file.Name, versionStr, file.LastWriteTimeUtc.ToShortDateString()));
                    }
                    else
                    {
                        swVer.AppendFormat("\r\n  {0} - {1}, {2}", file.Name, versionStr, file.LastWriteTimeUtc.ToShortDateString());
                    }
                }
                foreach (var dir in di.GetDirectories()) //platform specific files
                {
                    foreach (var file in dir.GetFiles()) //exe and dll
                    {
                        string versionStr = FileVersionInfo.GetVersionInfo(file.FullName).FileVersion;
                        if (string.IsNullOrEmpty(versionStr)) //not versionable (pdb, xml files)
                            continue;
                        // For subfolder files only commas are replaced, so "1, 2" becomes "1. 2".
                        versionStr = versionStr.Replace(",", ".");

                        swVer.AppendFormat("\r\n  {0}\\{1} - {2}, {3}", dir.Name, file.Name, versionStr, file.LastWriteTimeUtc.ToShortDateString());
                    }
                }
                // These inserts run in reverse reading order. The result is "Software Version:", a
                // separator, the installation path, the data path, a separator, then the file
                // lines.
                swVer.Insert(0, string.Format("\r\n----------------------------------------------"));
                swVer.Insert(0, string.Format("\r\n  Data path: {0}", SettingsXML.MainPath));
                swVer.Insert(0, string.Format("\r\n  Installation path: {0}", execPath));
                swVer.Insert(0, string.Format("\r\n----------------------------------------------"));
                swVer.Insert(0, string.Format("Software Version:"));

                swVer.Append("\r\n----------------------------------------------\r\n");
                PrtServer.WriteInfo(swVer.ToString());
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("Print software version failed.\r\nException:\r\n {0}", ex.ToString());
            }
        }

        public static void StartPrtServer()
        {
            // The netterm server gets the fixed port constant and OnMessage as its callback, so
            // its messages go into the same queue.
            PrtServer.Start(AnalyticsStreamingServerConstants.nettermServerPort, new GARVAREN.VM.AnalyticsStreamingServer.MessageHandler(OnMessage));
        }

        #region Message handling in thread function

        /// <summary>
        /// Incoming common message event 
        /// </summary>
        /// <param name="stateInfo">Common message</param>
        private static void OnMessage(object stateInfo)
        {
            // This runs on whatever thread raises the message; it only queues it and signals, so
            // the worker handles messages in arrival order.
            MsgBase msg = stateInfo as MsgBase;

            if (ServiceCmds.printInternalMessages)
                PrtServer.WriteInfo("OnMessage: Message:{0} Enqueue..", msg.MsgType);
            m_msgQueue.Enqueue(msg);
            if (ServiceCmds.printInternalMessages)
                PrtServer.WriteInfo("OnMessage: Message:{0} Enqueued", msg.MsgType);

            if (ServiceCmds.printInternalMessages)
                PrtServer.WriteInfo("OnMessage: eventsArr[1] set..");
            // Several Sets before the worker wakes count as one wake, so the worker empties the
            // whole queue on each wake instead of taking one message.
            m_eventsArr[1].Set();
            if (ServiceCmds.printInternalMessages)
                PrtServer.WriteInfo("OnMessage: eventsArr[1] setted");
        }

        /// <summary>
        /// Message processing thread method
        /// </summary>
        private void WorkerThreadMethod()
        {
            while (true)
            {
                try
                {
                    MsgBase msg;
                    WaitHandle[] waitArr = m_eventsArr;
                    // Blocks until event 0 or event 1 is signaled and returns its index, which
                    // also resets that event.
                    int ev = WaitHandle.WaitAny(waitArr);

                    if (ServiceCmds.printInternalMessages)
                        PrtServer.WriteInfo("WorkerThreadMethod: Wait for any received");
                    // The stop check comes before the queue is emptied, so messages still queued
                    // at stop are not handled here; Stop clears them.
                    if (ev == 0) //end of thread: stop message is received
                    {
                        // "ev == 0" means exit
                        PrtServer.WriteInfo("WorkerThreadMethod: End of thread event received !!");
                        break;
                    }

                    // processing messages from queue while queue is not empty
                    while (true)
                    {
                        try
                        {
                            // An empty queue ends this pass; Dequeue on an empty queue throws
                            // InvalidOperationException, which is caught below and also ends the
                            // pass.
                            if (m_msgQueue.Count == 0)
                                break;

                            msg = ((MsgBase)m_msgQueue.Dequeue());
                            if (ServiceCmds.printInternalMessages)
                                PrtServer.WriteInfo("WorkerThreadMethod: Message:{0} Dequeue", msg.MsgType);
                        }
                        catch (InvalidOperationException)
                        {
                            PrtServer.WriteWarn("WorkerThreadMethod: Dequeue InvalidOperationException");
                            break;
                        }

                        // process one message according to message type
                        CommandInterpreter.CommandInterpreterMessage(msg);
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // The abort from Stop ends the loop here, since ThreadAbortException is raised
                    // again after each catch.
                    break;
                }
                catch (Exception ex)
                {
                    // Other errors are logged at info level with an "ERROR" prefix, and the loop
                    // goes back to waiting.
                    PrtServer.WriteInfo("ERROR - Worker thread error.\nException:\n" + ex.ToString());
                }
            }
        }
        #endregion // Message handling in thread function
    }

    /// <summary>
    /// System clock setting
    /// </summary>
    internal static class SystemTime
    {
        /// <summary>
        /// P/Invoke of the Win32 SetSystemTime, which takes the time as UTC and returns false when
        /// it fails.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "SetSystemTime")]
        public static extern bool SetSystemTime(ref SYSTEMTIME Time);

        /// <summary>
        /// The fields are copied with no time-zone conversion, so the value is applied as UTC
        /// whatever its Kind; the success result is discarded.
        /// </summary>
        public static void SetSystemTime(DateTime newSystemTime)
        {
            SYSTEMTIME st = new SYSTEMTIME();
            st.FromDateTime(newSystemTime);
            SetSystemTime(ref st);
        }

        /// <summary>
        /// Eight 16-bit fields in the order of the Win32 SYSTEMTIME layout; the struct is passed by
        /// reference, so reordering the fields would misplace the values.
        /// </summary>
        public struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;

            public void FromDateTime(DateTime time)
            {
                wYear = (ushort)time.Year;
                wMonth = (ushort)time.Month;
                // DayOfWeek counts from Sunday = 0, the same numbering Win32 uses.
                wDayOfWeek = (ushort)time.DayOfWeek;
                wDay = (ushort)time.Day;
                wHour = (ushort)time.Hour;
                wMinute = (ushort)time.Minute;
                wSecond = (ushort)time.Second;
                wMilliseconds = (ushort)time.Millisecond;
            }
        }
    }
}
