/*
 * Handles commands received from the management server. The salt reply completes the login begun
 * by TxManagementCommand.RequestSalt: the stored password is hashed with the server's salt and
 * sent back as AM_UserRegistration through ManagementConnectionServer. Watchdog messages are
 * answered at once, time and XML configuration go to SysConf, and alert and activity messages are
 * forwarded to the trigger target picked by the TriggerRemoteVMSType setting, but only when
 * triggering is enabled and MetaDataFrame knows the device.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using GARVAREN.VM.Messaging.Commands;
using GARVAREN.VM.SysConf;
using VideoOS.Platform.Metadata;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    internal static class RxManagementCommands
    {
        /// <summary>
        /// A null command or empty salt ends the login attempt here and nothing is sent.
        /// </summary>
        public static void ProcessReplySalt(MA_ReplySalt cmd)
        {
            if (cmd != null && !string.IsNullOrEmpty(cmd.Salt))
            {
                UserRegistration(cmd.Salt);
            }
        }

        public static void UserRegistration(string serverSalt)
        {
            // Hashes the password held by ManagementConnectionServer, which ConnectToMng decrypted
            // from settings; with an empty password the hash is an empty string and the
            // registration is still sent.
            AM_UserRegistration msg = new AM_UserRegistration(SettingsReader.SrvSettings.UserName, CreateHashedPassword(ManagementConnectionServer.Password, serverSalt));
            if (ServiceCmds.printTxManagementCommands)
            {
                PrtServer.WriteInfo("SendLoginMessage: UserName:{0} Password:{1}", SettingsReader.SrvSettings.UserName, "****");
            }
            ManagementConnectionServer.ManagementSendCommand(msg);
        }
        public static void XMLConfiguration(MA_XMLConfiguration cmd)
        {
            if (ServiceCmds.printRxManagementCommands)
            {
                PrtServer.WriteInfo("Rx MA_XMLConfiguration: controllID:{0} controllInstance:{1} versionConfig:{2}", cmd.ControllID, cmd.ControllInstance, cmd.VersionConfig);
            }
            // Configuration content is handled entirely by SysConf.ProcessMessagingCommand.
            SysConf.ProcessMessagingCommand(cmd);
        }
        public static void WatchDog(MA_WatchDog cmd)
        {
            if (ServiceCmds.printWatchDogCommands)
            {
                PrtServer.WriteInfo("Rx MA_WatchDog: Management IP:{0} Port:{1} ", ManagementConnectionServer.ServerIP, ManagementConnectionServer.ServerPort);
            }
            // Answers every received watchdog whatever it contains; the command itself is not
            // read.
            TxManagementCommand.ReplyWatchDog();
        }
        public static void NewTime(MA_NewTime cmd)
        {
            if (ServiceCmds.printRxManagementCommands)
            {
                PrtServer.WriteInfo("Rx MA_NewTime: ActualDateTime:{0} DayMode:{1} XDay:{2} ProgramAction:{3} SnowPossible:{4} ", cmd.ActualDateTime, cmd.DayMode, cmd.XDay, cmd.ProgramAction, cmd.SnowPossible);
            }
            // The new time and day-mode data go to SysConf.NewTime; only the log reads the fields
            // here.
            SysConf.NewTime(cmd);
        }
        /// <summary>
        /// Logs first, then forwards only when triggering is enabled overall, remote alarm
        /// triggering is on, the device type is 1 or 2 and MetaDataFrame lists the device; whether
        /// the type equals 1 becomes the flag passed to that lookup.
        /// </summary>
        public static void InsertAlert(MA_InsertAlert cmd)
        {
            if (ServiceCmds.printRxManagementCommands)
            {
                PrtServer.WriteInfo("Rx MA_InsertAlert: AlertKey:{0} AlertDateTime:{1} AlertDeviceType:{2} AlertDeviceUID:{3} CameraFunctionModule:{4} AlertType:{5} JPEGUsed:{6} ", cmd.AlertKey, cmd.AlertDateTime, cmd.AlertDeviceType, cmd.AlertDeviceUID, cmd.CameraFunctionModule, cmd.AlertType, cmd.JPEGUsed);
            }
            if (!SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm)
                return;
            if (!SettingsReader.SrvSettings.TriggerRemoteAlarm)
            {
                return;
            }
            if (cmd.AlertDeviceType == 1 || cmd.AlertDeviceType == 2)
            {
                if (MetaDataFrame.ResourcesContainsAlarmDevice(cmd.AlertDeviceUID, cmd.AlertDeviceType == 1))
                {
                    switch (SettingsReader.SrvSettings.TriggerRemoteVMSType)
                    {
                        // TCP mode sends the trigger through SvgStreams; every MAD and MAE variant
                        // goes to AnalyticsEventStreams instead.
                        case (int)TriggerRemoteVMSType.TCPNotification:
                            SvgStreams.SendTrigger(cmd);
                            break;

                        case (int)TriggerRemoteVMSType.MADNotification:
                        case (int)TriggerRemoteVMSType.MADNotification_Only_AlertObj:
                        case (int)TriggerRemoteVMSType.MADNotification_Only_GARVAREN:
                        case (int)TriggerRemoteVMSType.MAENotification:
                        case (int)TriggerRemoteVMSType.MAENotification_Only_AlertObj:
                        case (int)TriggerRemoteVMSType.MAENotification_Only_GARVAREN: 
                            AnalyticsEventStreams.CommandReceived(cmd);
                            break;
                        default:
                            PrtServer.WriteInfo("InsertAlert: Unknown TriggerRemoteVMSType!");
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Same gates as InsertAlert, but only TCP mode forwards the clear; the MAD and MAE
        /// variants take no action.
        /// </summary>
        public static void ClearAlert(MA_ClearAlert cmd)
        {
            if (ServiceCmds.printRxManagementCommands)
            {
                PrtServer.WriteInfo("Rx MA_ClearAlert: AlertKey:{0} AlertDateTime:{1} AlertDeviceType:{2} AlertDeviceUID:{3}  AlertType:{4} ", cmd.AlertKey, cmd.AlertDateTime, cmd.AlertDeviceType, cmd.AlertDeviceUID, cmd.AlertType);
            }
            if (!SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm)
                return;
            if (!SettingsReader.SrvSettings.TriggerRemoteAlarm)
            {
                return;
            }
            if (cmd.AlertDeviceType == 1 || cmd.AlertDeviceType == 2)
            {
                if (MetaDataFrame.ResourcesContainsAlarmDevice(cmd.AlertDeviceUID, cmd.AlertDeviceType == 1))
                {
                    switch (SettingsReader.SrvSettings.TriggerRemoteVMSType)
                    {
                        case (int)TriggerRemoteVMSType.MADNotification:
                        case (int)TriggerRemoteVMSType.MADNotification_Only_AlertObj:
                        case (int)TriggerRemoteVMSType.MADNotification_Only_GARVAREN:
                        case (int)TriggerRemoteVMSType.MAENotification:
                        case (int)TriggerRemoteVMSType.MAENotification_Only_AlertObj:
                        case (int)TriggerRemoteVMSType.MAENotification_Only_GARVAREN: 
                            break;

                        case (int)TriggerRemoteVMSType.TCPNotification: 
                            SvgStreams.SendTrigger(cmd);
                            break;
                        default:
                            PrtServer.WriteInfo("ClearAlert.SendTrigger: Unknown TriggerRemoteVMSType!");
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Gated by TriggerRemoteActivity instead of TriggerRemoteAlarm and with no device-type
        /// check; the camera UID is always looked up with the flag set to true.
        /// </summary>
        public static void ActivityStatus(MA_ActivityStatus cmd)
        {
            if (ServiceCmds.printRxManagementCommands)
            {
                PrtServer.WriteInfo("Rx MA_ActivityStatus: CameraUID:{0} Activity:{1} ", cmd.CameraUID, cmd.Activity);
            }
            if (!SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm)
                return;

            if (!SettingsReader.SrvSettings.TriggerRemoteActivity)
            {
                return;
            }
            if (MetaDataFrame.ResourcesContainsAlarmDevice(cmd.CameraUID, true))
            {
                switch (SettingsReader.SrvSettings.TriggerRemoteVMSType)
                {
                    case (int)TriggerRemoteVMSType.TCPNotification:
                        SvgStreams.SendTrigger(cmd);
                        break;

                    case (int)TriggerRemoteVMSType.MADNotification:
                    case (int)TriggerRemoteVMSType.MADNotification_Only_AlertObj:
                    case (int)TriggerRemoteVMSType.MADNotification_Only_GARVAREN:
                    case (int)TriggerRemoteVMSType.MAENotification:
                    case (int)TriggerRemoteVMSType.MAENotification_Only_AlertObj:
                    case (int)TriggerRemoteVMSType.MAENotification_Only_GARVAREN: 
                        AnalyticsEventStreams.CommandReceived(cmd);
                        break;
                    default:
                        PrtServer.WriteInfo("ActivityStatus: Unknown TriggerRemoteVMSType!");
                        break;
                }
            }
        }

        /// <summary>
        /// Returns Base64 of the SHA-256 of the UTF-8 password bytes followed by the raw salt
        /// bytes, with the same salt bytes appended after the digest. Example: a 16-byte salt gives
        /// 32 hash bytes plus 16 salt bytes, 48 bytes, encoded as 64 characters. An empty password
        /// or salt gives String.Empty.
        /// </summary>
        private static string CreateHashedPassword(string password, string serverSalt)
        {
            if (!string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(serverSalt))
            {
                // The salt must be Base64; invalid text throws FormatException, which neither this
                // method nor UserRegistration catches.
                byte[] saltBytes = Convert.FromBase64String(serverSalt);

                byte[] passwordBytes = Encoding.UTF8.GetBytes(password);

                byte[] hashBytes = new byte[passwordBytes.Length + saltBytes.Length];

                SHA256Managed hashFunc = new SHA256Managed();

                passwordBytes.CopyTo(hashBytes, 0);
                saltBytes.CopyTo(hashBytes, passwordBytes.Length);

                byte[] hash = hashFunc.ComputeHash(hashBytes);
                // The salt comes after the hash, so the first 32 bytes are always the digest.
                byte[] hashSalt = new byte[hash.Length + saltBytes.Length];

                hash.CopyTo(hashSalt, 0);
                saltBytes.CopyTo(hashSalt, hash.Length);

                return Convert.ToBase64String(hashSalt);
            }

            return String.Empty;
        }
    }
}
