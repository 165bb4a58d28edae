/*
 * Reads debug switches and one-shot print or restart commands from a ServiceCmds.ini file next to
 * a given path, and applies them again each time the file is edited. ReadServiceCmdFile sets up a
 * FileSystemWatcher on that folder and reads the file once. Each later write makes
 * OnChangedServiceCmdsIni reset the flags and read the whole file again. Every line goes through
 * RxServiceCmd, which either sets one of the public static print flags or calls another part of
 * the service to print state or restart. RestartService hands the restart to a separate
 * RestartService.exe and uses a named mutex to avoid starting it twice.
 */
using GARVAREN.VM.Messaging.Commands;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public static class ServiceCmds
    {
        /// <summary>
        /// Public switches that decide whether a category of messages is logged. In this class they
        /// are set only by RxServiceCmd and cleared by ClearAllServiceCmds. All start false, so
        /// nothing extra is printed until a command turns a switch on.
        /// </summary>
        public static bool printTxManagementCommands = false;
        public static bool printRxManagementCommands = false;
        public static bool printRxHttpCommands = false;
        public static bool printTxTcpServerCommands = false;
        public static bool printAnalyticsEvent = false;
        public static bool printWatchDogCommands = false;
        public static bool printTimerServCommands = false;
        public static bool printInternalMessages = false;
        public static bool printStreamingCommands = false;
        public static bool printReceiverCommands = false;
        public static bool printDisplayedObjects = false;
        public static bool printClearedObjects = false;
        public static bool printRecordingEvents = false;

        private static FileSystemWatcher serviceCmdsWatcher;

        /// <summary>
        /// Treats every line of the file as one command: the first space-separated word is the
        /// command and the rest are its arguments. Lines run in file order, so PRT_STREAMING_CMD_ON
        /// followed later by PRT_STREAMING_CMD_OFF leaves the flag off.
        /// </summary>
        private static void ReadServiceCmdsIni(string filename)
        {
            try
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Example: "PRT_ALL_DISPLAYED_OBJECTS_CAMERA 3" splits into two words, so
                        // comd is the command and newParam is ["3", null]. newParam is as long as
                        // the split, so its last slot is always null. An empty line gives an empty
                        // command, which RxServiceCmd logs as unknown.
                        string[] splitted_line = line.Split(' ');
                        string[] newParam = new string[splitted_line.Length];
                        string comd = splitted_line[0];
                        for (int i = 1; i < splitted_line.Length; i++)
                            newParam[i - 1] = splitted_line[i];

                        PrtServer.WriteInfo("Service command {0} received data:", comd);
                        foreach (var p in newParam)
                            PrtServer.WriteInfo("{0}", p);

                        PrtServer.WriteInfo("\n");
                        // RxServiceCmd catches its own exceptions, so a bad line is logged and
                        // reading goes on with the next one. Only a failure to open or read the
                        // file reaches the catch below, and that stops the remaining lines.
                        RxServiceCmd(comd, newParam);
                    }
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("ServiceCmds.ReadServiceCmdsIni: exception:{0} - {1}",
                    e.Message,
                    e.StackTrace);
            }
        }
        /// <summary>
        /// Only Changed events are acted on, which matches the LastWrite filter set on the watcher.
        /// </summary>
        private static void OnChangedServiceCmdsIni(object source, FileSystemEventArgs e)
        {
            PrtServer.WriteInfo("OnChangedServiceCmdsIni: {0} {1}", e.FullPath, e.ChangeType);
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                // The flags are reset first and then the whole file is read again, so they end up
                // as ClearAllServiceCmds leaves them plus whatever the current lines set. Any
                // RESTART_SERVICE or PRT_ print lines in the file run again on every change.
                ClearAllServiceCmds();
                ReadServiceCmdsIni(e.FullPath);
            }
        }
        /// <summary>
        /// Sets the listed print flags back to false. It is called by the CLEAR_SERVICE_CMDS
        /// command and before each re-read of the file.
        /// </summary>
        private static void ClearAllServiceCmds()
        {
            printTxManagementCommands = false;
            printRxManagementCommands = false;
            printRxHttpCommands = false;
            printTxTcpServerCommands = false;
            printTimerServCommands = false;
            printInternalMessages = false;
            printStreamingCommands = false;
            printReceiverCommands = false;
            printDisplayedObjects = false;
            printClearedObjects = false;
            printRecordingEvents = false;
        }

        /// <summary>
        /// Only the folder part of pathFile is used. The ini file is looked for in that folder
        /// under the fixed name ServiceCmds.ini, joined with a backslash.
        /// </summary>
        public static void ReadServiceCmdFile(string pathFile)
        {
            try
            {
                string dir = Path.GetDirectoryName(pathFile);
                string filename = dir + "\\ServiceCmds.ini";

                // When the file is missing, no watcher is created, so a ServiceCmds.ini created
                // later is not picked up by this call.
                if (!File.Exists(filename))
                {
                    PrtServer.WriteInfo("ReadServiceCmdFile: {0} not found", filename);
                    return;
                }

                // The watcher is kept in a static field so it stays alive for the life of the
                // process; nothing here disposes it.
                FileSystemWatcher qw = new FileSystemWatcher();
                serviceCmdsWatcher = qw;
                // The watcher is armed before the first read, so a write that happens while the
                // file is being read still raises a Changed event and causes a fresh read.
                qw.Path = dir;
                qw.NotifyFilter = NotifyFilters.LastWrite;
                qw.Filter = "ServiceCmds.ini";
                qw.Changed += new FileSystemEventHandler(OnChangedServiceCmdsIni);
                qw.EnableRaisingEvents = true;
                PrtServer.WriteInfo("ReadServiceCmdFile: {0} found - read file", filename);
                ReadServiceCmdsIni(filename);
            }
            catch (Exception e)
            {
                PrtServer.WriteInfo("ServiceCmds.RxServiceCmd: exception:{0} - {1}",
                    e.Message,
                    e.StackTrace);
            }
        }

        /// <summary>
        /// Dispatches one command word; val holds the words that followed it on the line. ON/OFF
        /// commands only set a flag, while the others print state at once or restart. Exceptions
        /// from any handler are logged here and not passed on.
        /// </summary>
        public static void RxServiceCmd(string cmd, string[] val)
        {
            try
            {
                switch (cmd)
                {
                    case "RESTART_SERVICE":
                        RestartService();
                        break;
                    case "CLEAR_SERVICE_CMDS":
                        ClearAllServiceCmds();
                        break;
                    case "PRT_SWVERSIONS":
                        AnalyticsStreamingServer.PrintSWVersions();
                        break;
                    case "PRT_HTTPCLIENTS":
                        SvgStreams.PrintHttpClients();
                        break;
                    case "PRT_CAMERA_CONFIG":
                        CameraConfiguration.PrintCameraConfig();
                        break;
                    case "PRT_CAMERA_STATUS":
                        CameraConfiguration.PrintCameraStatus();
                        break;
                    case "PRT_TIMERSERV_CMD_ON":
                        printTimerServCommands = true;
                        break;
                    case "PRT_TIMERSERV_CMD_OFF":
                        printTimerServCommands = false;
                        break;
                    case "PRT_INTERNAL_MSG_CMD_ON":
                        printInternalMessages = true;
                        break;
                    case "PRT_INTERNAL_MSG_CMD_OFF":
                        printInternalMessages = false;
                        break;
                    case "PRT_TX_ANALYTICS_CMD_ON":
                        printTxManagementCommands = true;
                        break;
                    case "PRT_TX_ANALYTICS_CMD_OFF":
                        printTxManagementCommands = false;
                        break;
                    case "PRT_RX_ANALYTICS_CMD_ON":
                        printRxManagementCommands = true;
                        break;
                    case "PRT_RX_ANALYTICS_CMD_OFF":
                        printRxManagementCommands = false;
                        break;
                    case "PRT_RX_HTTP_CMD_ON":
                        printRxHttpCommands = true;
                        break;
                    case "PRT_RX_HTTP_CMD_OFF":
                        printRxHttpCommands = false;
                        break;
                    case "PRT_TX_TCPSERVER_CMD_ON":
                        printTxTcpServerCommands = true;
                        break;
                    case "PRT_TX_TCPSERVER_CMD_OFF":
                        printTxTcpServerCommands = false;
                        break;
                    case "PRT_ANALYTICS_EVENT_ON":
                        printAnalyticsEvent = true;
                        break;
                    case "PRT_ANALYTICS_EVENT_OFF":
                        printAnalyticsEvent = false;
                        break;
                    case "PRT_WATCHDOG_CMD_ON":
                        printWatchDogCommands = true;
                        break;
                    case "PRT_WATCHDOG_CMD_OFF":
                        printWatchDogCommands = false;
                        break;
                    case "PRT_STREAMING_CMD_ON":
                        printStreamingCommands = true;
                        break;
                    case "PRT_STREAMING_CMD_OFF":
                        printStreamingCommands = false;
                        break;
                    case "PRT_RECEIVER":
                        ReceiverManager.PrintAllReceiver();
                        break;
                    case "PRT_ALL_DISPLAYED_OBJECTS_CAMERA":
                    {
                        // The camera number must be the first argument; for example, val ["3"]
                        // gives camNr 3, which is looked up in ReceiverManager. uint.Parse throws
                        // on text that is not a non-negative whole number, and that exception is
                        // logged by this method's catch.
                        if (val == null)
                        {
                            PrtServer.WriteInfo("Please specify the camera number for this command");
                            return;
                        }

                        uint camNr = uint.Parse(val[0]);
                        var rx = ReceiverManager.GetReceiverFromCameraNr(camNr);
                        if (rx == null)
                        {
                            PrtServer.WriteInfo("CamNr:{0} not found", camNr);
                            return;
                        }
                        rx.PrintAllMetaObjects(camNr);
                        break;
                    }
                    case "PRT_DISPLAYED_OBJECTS_ON":
                        printDisplayedObjects = true;
                        break;
                    case "PRT_DISPLAYED_OBJECTS_OFF":
                        printDisplayedObjects = false;
                        break;
                    case "PRT_CLEARED_OBJECTS_ON":
                        printClearedObjects = true;
                        break;
                    case "PRT_CLEARED_OBJECTS_OFF":
                        printClearedObjects = false;
                        break;
                    case "PRT_RECORDING_EVENTS_ON":
                        printRecordingEvents = true;
                        break;
                    case "PRT_RECORDING_EVENTS_OFF":
                        printRecordingEvents = false;
                        break;
                    case "PRT_ALL_FRAMES":
                        LastMetaDataFrame.PrintMetaDataFrame();
                        break;
                    case "PRT_ANALYTICS_XML":
                        AnalyticsEventStreams.PrintAnalyticsXml();
                        break;
                    default:
                        // Unknown words are only logged, including the empty command from a blank
                        // line.
                        PrtServer.WriteErr("Unknown Netterm Command: " + cmd);
                        break;
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteErr(
                    "ServiceCmds.RxServiceCmd: exception:{0} - {1}",
                    e.Message,
                    e.StackTrace);
            }
        }

        /// <summary>
        /// Starts the external helper that restarts the service, optionally after blocking the
        /// calling thread for waitSeconds (2 means a 2000 ms sleep). This method does not stop the
        /// current process itself.
        /// </summary>
        public static void RestartService(int waitSeconds = 0)
        {
            if (waitSeconds > 0)
            {
                PrtServer.WriteInfo("Restarting after {0} seconds.",waitSeconds);
                Thread.Sleep(1000 * waitSeconds);
            }
            int pid = Process.GetCurrentProcess().Id;
            // The mutex name combines this process id with the service name, and the same name is
            // passed to the helper as -MN.
            string mn = string.Format("##GARVAREN::{0}::{1}&&", pid, AnalyticsStreamingServerConstants.svcName);
            try
            {
                // If a mutex with this name already exists, a restart for this process is taken to
                // be in progress and nothing more is done. When it does not exist, OpenExisting
                // throws and the empty catch lets execution go on to start the helper.
                Mutex ma = Mutex.OpenExisting(mn);
                ma.Close();
                PrtServer.WriteErr("Restart Service: Restart is already active.");
                return;
            }
            catch { } // should not exist yet

            try
            {
                // Passed unquoted: the file name is its own argument, so a folder path with spaces
                // needs no quotes (Mono takes quotes as part of the name). Joined with the system's
                // separator, so the helper's own folder, where it finds its assemblies, is right.
                string exeFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "RestartService.exe");
                // The helper receives the service name, the restart timeout, this process id and
                // the mutex name.
                string exeParm = string.Format("-Name:{0} -TO:{1} -PID:{2} -MN:{3}",AnalyticsStreamingServerConstants.svcName,
                AnalyticsStreamingServerConstants.restartServiceTimeout, pid, mn);
                PrtServer.WriteInfo("Restart Service: Call Helper Programmm:{0} {1}", exeFile,exeParm);
                // Process.Start returns once the helper is launched. A launch failure is caught
                // and logged, and the service keeps running.
                Process.Start(exeFile, exeParm);
                PrtServer.WriteInfo("Restart Service: Restart scheduled.");
            }
            catch(Exception e)
            {
                PrtServer.WriteErr("Restart Service: Failed. Error: {0}", e.ToString());
            }
        }
    }
    /// <summary>
    /// Read-only bundle of identifiers for one alert; every field is set once in the constructor.
    /// </summary>
    public class AlertData
    {
        public readonly uint deviceUID;
        public readonly int alertType;
        public readonly int alertDeviceType;
        public readonly int cameraFunctionModule;
        public readonly long alertKey;

        /// <summary>
        /// The parameter order differs from the field order: alertKey comes third, before
        /// alertDeviceType and cameraFunctionModule, so callers must pass arguments in this order.
        /// </summary>
        public AlertData(uint deviceUID, int alertType, long alertKey, int alertDeviceType, int cameraFunctionModule)
        {
            this.deviceUID = deviceUID;
            this.alertType = alertType;
            this.alertKey = alertKey;
            this.alertDeviceType = alertDeviceType;
            this.cameraFunctionModule = cameraFunctionModule;
        }
    }
}
