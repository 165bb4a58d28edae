/*
 * Each handler logs the failure; management events and refused logins also go to the Windows event
 * log. The disconnect and error handlers send a technical alert through AnalyticsEventStreams for
 * each affected camera, and the receiver handlers clear that receiver's displayed objects first.
 */
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.MetaData.Stream;
using GARVAREN.VM.Messaging.Commands;
using System;
using System.Diagnostics;
using System.Net;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Reports lost connections and refused logins: to the log and the event log, and for a
    /// camera whose metadata stopped, its displayed objects are cleared and a technical alert goes
    /// to the VMS.
    /// </summary>
    public static class SystemErrors
    {
        public static void ManagementDisconnected()
        {
            PrtServer.WriteEventLog(string.Format("Management IP:{0}, Port:{1} disconnected",
                ManagementConnectionServer.ServerIP, ManagementConnectionServer.ServerPort), EventLogEntryType.Warning);
            // Without a loaded camera list no camera is alerted, but the event log entry is
            // already written.
            if (CameraConfiguration.CameraConfigList == null)
                return;
            // A lost management connection alerts every configured camera, not just one.
            foreach (CameraConfig cameraConfig in CameraConfiguration.CameraConfigList)
                AnalyticsEventStreams.SendAlertTechnic(cameraConfig.CameraUID);
        }

        public static void ReceiverDisconnected(Receiver receiver, IPAddress remoteIP, int remotePort)
        {
            PrtServer.WriteWarn("Receiver Camera UID:{0}, Camera Nr:{1} - Remote IP:{2}, Remote port:{3} disconnected",
                receiver.CameraConfig.CameraUID, receiver.CameraConfig.Camera.CameraNumber, remoteIP, remotePort);
            receiver.ClearAllDisplayedObjects();
            AnalyticsEventStreams.SendAlertTechnic(receiver.CameraConfig.CameraUID);
        }

        public static void ReceiverError(Receiver receiver, MetaDataReceiverError error, Exception ex)
        {
            CameraConfig cameraConfig;
            // Prefers the configuration currently registered under the receiver's UID, so the log
            // shows the current camera number and IP. The receiver's own copy is used when that
            // UID is no longer in the list.
            if (!CameraConfiguration.GetCameraConfigFromUID(receiver.CameraConfig.CameraUID, out cameraConfig))
                cameraConfig = receiver.CameraConfig;
            PrtServer.WriteErr("Receiver Camera UID:{0}, Camera Nr:{1}, IP:{2} error:{3} {4}",
                cameraConfig.CameraUID, cameraConfig.Camera.CameraNumber, cameraConfig.Videodevice.VideoDeviceIP,
                error, ex == null ? string.Empty : ex.Message);
            receiver.ClearAllDisplayedObjects();
            AnalyticsEventStreams.SendAlertTechnic(cameraConfig.CameraUID);
        }

        public static void UserRefused(MA_UserRefused command)
        {
            // RefuseReason is cast to the enum so the entry shows its name rather than its number.
            // The user named is the one from the settings.
            PrtServer.WriteEventLog(string.Format("Management IP:{0} refused user '{1}': {2}",
                ManagementConnectionServer.ServerIP, SettingsReader.SrvSettings.UserName, (RefuseReason)command.RefuseReason), EventLogEntryType.Error);
        }
    }
}
