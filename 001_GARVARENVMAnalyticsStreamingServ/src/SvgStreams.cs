/*
 * Holds process-wide static state for SVG output and alarm tracking. SVG frames are routed to one
 * HttpStreamer per camera port, which is created and started the first time that port is seen.
 * Trigger commands update the Activity flag and an alert list guarded by a lock. They are then
 * turned into short text messages that a lazily created TCPSender queues for the configured remote
 * address. FreeHttpStreamerList and FreeAlertList reset this state, and after FreeAlertList the
 * next trigger builds a fresh sender.
 */
using GARVAREN.VM.EventLog;
using GARVAREN.VM.Messaging.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class SvgStreams
    {
        private static TCPSender tcpSender = null;

        /// <summary>
        /// Keyed by camera port; entries are added only by AddSvgDataStream and removed only all at
        /// once by FreeHttpStreamerList.
        /// </summary>
        private static Dictionary<int, HttpStreamer> httpStreamers = new Dictionary<int, HttpStreamer>();

        /// <summary>
        /// Last state taken from an MA_ActivityStatus command; it is not kept per camera, so the
        /// most recent command from any camera wins.
        /// </summary>
        public static bool Activity { get; set; }

        public static void AddSvgDataStream(int cameraPort, string svg, bool isAlarmFrame, string alertTechnicString)
        {
            // A null frame is ignored and does not create a streamer for the port.
            if (svg == null)
            {
                return;
            }

            HttpStreamer httpServerOrg;
            if (!httpStreamers.TryGetValue(cameraPort, out httpServerOrg))
            {
                // The streamer is started before it is stored; if StartNewServer throws, no entry
                // is added and the next frame for that port tries again.
                httpServerOrg = new HttpStreamer(cameraPort);
                httpServerOrg.StartNewServer();
                httpStreamers.Add(cameraPort, httpServerOrg);
            }

            httpServerOrg.SetFrame(svg, isAlarmFrame, alertTechnicString);
        }

        public static void FreeHttpStreamerList()
        {
            if (httpStreamers != null && httpStreamers.Count > 0)
            {
                foreach (KeyValuePair<int, HttpStreamer> kvp in httpStreamers)
                {
                    // Each streamer is stopped before the dictionary is cleared, so no server
                    // keeps running without a reference here.
                    kvp.Value.Stop();
                }

                httpStreamers.Clear();
            }
        }

        public static void PrintHttpClients()
        {
            StringBuilder sb = new StringBuilder("Connected http clients:");
            sb.Append("\r\n\t!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
            sb.Append("\r\n\tWARNING - this diagnostic command is implemented ONLY for SVG Http streaming servers !!!!!");
            sb.Append("\r\n\t!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!\r\n");
            if (httpStreamers != null && httpStreamers.Count > 0)
            {
                foreach (KeyValuePair<int, HttpStreamer> kvp in httpStreamers)
                {
                    sb.Append(kvp.Value.GetDiagnoseInfo());
                }
            }
            else
            {
                sb.Append("\r\n\tNO SVG Http server(s) active.");
            }

            PrtServer.WriteInfo(sb.ToString());
        }

        public static void SendTrigger(XmlCommand command)
        {
            if (command == null)
            {
                return;
            }

            string msg = string.Empty;
            // Each case casts with as, so it relies on command.ID matching the runtime type.
            // Example: MA_InsertAlert with AlertDeviceType 1 and AlertDeviceUID 42 gives
            // Motion_Camera_42_Trigger, and any other device type gives Alert_Input_42_Trigger;
            // MA_ActivityStatus for camera 7 with Activity true gives Activity_Camera_7_Starts.
            switch (command.ID)
            {
                case XmlCommandID.MA_ActivityStatus:
                    MA_ActivityStatus cmdActivity = command as MA_ActivityStatus;
                    msg = string.Format("Activity_Camera_{0}_{1}", cmdActivity.CameraUID, cmdActivity.Activity ? "Starts" : "Stops");
                    Activity = cmdActivity.Activity;
                    break;

                case XmlCommandID.MA_InsertAlert:
                    MA_InsertAlert cmdInsert = command as MA_InsertAlert;
                    msg = string.Format("{0}_{1}_Trigger", cmdInsert.AlertDeviceType == 1 ? "Motion_Camera" : "Alert_Input", cmdInsert.AlertDeviceUID);
                    AddAlert(cmdInsert.AlertDeviceUID, cmdInsert.AlertType, cmdInsert.AlertKey, cmdInsert.AlertDeviceType, cmdInsert.CameraFunctionModule);
                    break;

                case XmlCommandID.MA_ClearAlert:
                    MA_ClearAlert cmdClear = command as MA_ClearAlert;
                    msg = string.Format("{0}_{1}_Quit", cmdClear.AlertDeviceType == 1 ? "Motion_Camera" : "Alert_Input", cmdClear.AlertDeviceUID);
                    RemoveAlert(cmdClear.AlertDeviceUID, cmdClear.AlertKey);
                    break;

                default:
                    // msg stays empty here, so the method returns below without sending anything.
                    PrtServer.WriteInfo("SvgStreams.SendTrigger: Unknown TriggerRemoteVMSType!");
                    break;
            }

            if (string.IsNullOrEmpty(msg))
            {
                return;
            }

            // Created on first use and reused after that; its constructor starts the background
            // send thread.
            if (tcpSender == null)
            {
                tcpSender = new TCPSender("Init TCP notification sender queue");
            }

            // If the sender failed to start its thread, the message is dropped without being
            // logged here.
            if (tcpSender.Initialized)
            {
                tcpSender.SendMessageString(msg, TCPMessageType.SVG);
            }
        }

        private static object alertListLock = new object();
        /// <summary>
        /// Holds at most one entry per device UID and alert type; entries are added on
        /// MA_InsertAlert and removed on MA_ClearAlert.
        /// </summary>
        public static List<AlertData> alertList = new List<AlertData>();

        public static AlertData GetAlertData(uint deviceUID, int alertType)
        {
            lock (alertListLock)
            {
                return alertList.Where(s => s.deviceUID.Equals(deviceUID) && s.alertType.Equals(alertType)).FirstOrDefault();
            }
        }

        public static void FreeAlertList()
        {
            if (alertList.Count > 0)
            {
                alertList.Clear();
            }
            if (tcpSender != null)
            {
                // Dropping the reference makes the next SendTrigger create a new TCPSender.
                tcpSender = null;
            }
        }

        #region Local methods

        private static void AddAlert(uint deviceUID, int alertType, long alertKey, int alertDeviceType, int cameraFunctionModule)
        {
            lock (alertListLock)
            {
                // An alert already present for the same device and type is kept as is, so a
                // repeated insert does not update its key or module.
                AlertData aDat = alertList.Where(s => s.deviceUID.Equals(deviceUID) && s.alertType.Equals(alertType)).FirstOrDefault();

                if (aDat == null)
                {
                    alertList.Add(new AlertData(deviceUID, alertType, alertKey, alertDeviceType, cameraFunctionModule));
                    if (ServiceCmds.printRxManagementCommands)
                    {
                        // Enum.Parse on the numeric string yields the AlertType value for logging;
                        // an integer with no named member still parses and prints as the number.
                        PrtServer.WriteInfo("Add Alert to AlertList: DeviceUID:{0} AlertType:{1} AlertKey:{2} AlertDeviceType:{3} CameraFunctionModule:{4}", deviceUID, (AlertType)Enum.Parse(typeof(AlertType), alertType.ToString()), alertKey, alertDeviceType, cameraFunctionModule);
                    }
                }
            }
        }

        private static void RemoveAlert(uint deviceUID, long alertKey)
        {
            lock (alertListLock)
            {
                // Matching uses device UID and alert key, not alert type as in AddAlert, so a
                // clear must carry the key of the stored insert; only the first match is removed.
                AlertData aDat = alertList.Where(s => s.deviceUID.Equals(deviceUID) && s.alertKey.Equals(alertKey)).FirstOrDefault();
                if (aDat != null)
                {
                    alertList.Remove(aDat);
                    if (ServiceCmds.printRxManagementCommands)
                    {
                        PrtServer.WriteInfo("Remove Alert from AlertList: DeviceUID:{0} AlertType:{1} AlertKey:{2} AlertDeviceType:{3} CameraFunctionModule:{4}", deviceUID, (AlertType)Enum.Parse(typeof(AlertType), aDat.alertType.ToString()), alertKey, aDat.alertDeviceType, aDat.cameraFunctionModule);
                    }
                }
            }
        }

        #endregion Local methods
    }
}
