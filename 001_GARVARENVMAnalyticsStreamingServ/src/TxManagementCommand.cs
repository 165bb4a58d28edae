/*
 * Builds each outgoing management command, logs it when the matching verbose flag is set, and
 * sends it through ManagementConnectionServer.ManagementSendCommand, which drops it when there is
 * no connection. RequestSalt starts the login after a connect, WatchDog runs on the watchdog timer
 * and ReplyWatchDog answers the server's watchdog. The remaining methods report streaming,
 * metadata, button and alert actions.
 */
using System;
using System.Net.Sockets;
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;
using GARVAREN.VM.Messaging.Commands;
using VideoOS.Platform;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    internal static class TxManagementCommand
    {
        /// <summary>
        /// Called on the Connected event; the server's salt reply is then handled by
        /// RxManagementCommands, which sends the registration.
        /// </summary>
        public static void RequestSalt()
        {
            AM_RequestSalt msg = new AM_RequestSalt(SettingsReader.SrvSettings.UserName);
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("Tx AM_RequestSalt: UserName:{0}", SettingsReader.SrvSettings.UserName);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
        /// <summary>
        /// Sent from ITimerTimeOut.TimeOut when a config call finds no config timer running.
        /// </summary>
        public static void RequestXMLConfig()
        {
            AM_RequestXMLConfig msg = new AM_RequestXMLConfig(1, 1);
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("Tx AM_RequestXMLConfig: Management IP:{0}", ManagementConnectionServer.ServerIP);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
        /// <summary>
        /// Sent on each watchdog tick; logged under printWatchDogCommands rather than the general
        /// Tx flag.
        /// </summary>
        public static void WatchDog()
        {
            AM_WatchDog msg = new AM_WatchDog();
            if (ServiceCmds.printWatchDogCommands)
            {
                PrtServer.WriteInfo("Tx AM_WatchDog: Management IP:{0} Port:{1}", ManagementConnectionServer.ServerIP, ManagementConnectionServer.ServerPort);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
        /// <summary>
        /// The answer to each MA_WatchDog handled by RxManagementCommands.WatchDog.
        /// </summary>
        public static void ReplyWatchDog()
        {
            AM_ReplyWatchDog msg = new AM_ReplyWatchDog();
            if (ServiceCmds.printWatchDogCommands)
            {
                PrtServer.WriteInfo("Tx AM_ReplyWatchDog: Management IP:{0} Port:{1} ", ManagementConnectionServer.ServerIP, ManagementConnectionServer.ServerPort);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }

        /// <summary>
        /// Camera UID, command and destination are passed through unchanged; logging uses
        /// printStreamingCommands.
        /// </summary>
        public static void StreamingCommand(uint cameraUID, int streamingCommand, string destinationIP, int destinationPort, int transferRate)
        {
            AM_StreamingCommand msg = new AM_StreamingCommand(cameraUID, streamingCommand, destinationIP, destinationPort, 0);
            if (ServiceCmds.printStreamingCommands)
            {
                PrtServer.WriteInfo("Tx AM_StreamingCommand: CameraUID:{0} StrCmd:{1} DestIP:{2} DestPort:{3} TransferRate:{4} ", cameraUID, streamingCommand, destinationIP, destinationPort, 0);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }

        public static void MetadataConnection(uint cameraUID, bool connected)
        {
            AM_MetadataConnection msg = new AM_MetadataConnection(cameraUID, connected);
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("Tx AM_MetadataConnection: CameraUID:{0} Connected:{1}", cameraUID, connected);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
        /// <summary>
        /// Always reports a ButtonDown trigger, and the two trailing message fields are null.
        /// </summary>
        public static void ButtonAction(ButtonFunctionType buttonFunctionType, int cameraUID, int addData2)
        {
            AM_ButtonAction msg = new AM_ButtonAction((int)ButtonTriggerType.ButtonDown, (int)buttonFunctionType, cameraUID, addData2, null, null);
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("Tx AM_ButtonAction: ButtonTriggerType:{0} ButtonFunctionType:{1} cameraUID:{2} addData2:{3} ", ButtonTriggerType.ButtonDown, buttonFunctionType, cameraUID, addData2);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
        public static void RequestAlertStatus()
        {
            AM_RequestAlertStatus msg = new AM_RequestAlertStatus();
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("Tx AM_RequestAlertStatus");
            }

            ManagementConnectionServer.ManagementSendCommand(msg);
        }

        /// <summary>
        /// A null alert sends nothing. The message takes the current UTC time and copies key,
        /// device type, device UID, camera function module and alert type from the alert; the log
        /// reads the clock again, so its time can differ slightly.
        /// </summary>
        public static void QuitAlert(AlertData alertData)
        {
            if (alertData == null)
                return;
            AM_QuitAlert msg = new AM_QuitAlert(alertData.alertKey, DateTime.UtcNow, alertData.alertDeviceType, alertData.deviceUID, alertData.cameraFunctionModule, alertData.alertType, 0, null);
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("Tx AM_QuitAlert: CameraUID:{0} AlertType:{1} AlertKey:{2} AlertDeviceType:{3} CameraFunctionModule:{4} DateTime:{5}", alertData.deviceUID, alertData.alertType, alertData.alertKey, alertData.alertDeviceType, alertData.cameraFunctionModule, DateTime.UtcNow);
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
    }
}
