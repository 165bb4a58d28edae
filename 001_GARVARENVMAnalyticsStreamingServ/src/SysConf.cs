/*
 * Loads the system configuration carried by an MA_XMLConfiguration message and applies it to the
 * service. ProcessMessagingCommand deserializes the XML into IvisConfig and starts the print
 * server. InterpretConfigFile then sets up cameras, VM description metadata, receivers and the
 * optional Milestone event, and requests alert status. Finally it merges the parameters of the
 * service entry with VMProcessIdent 17 into SettingsReader.SrvSettings. If that merge changes
 * anything, the settings are written back to the settings XML file and the service restarts itself
 * after two seconds. NewTime separately sets the system clock from MA_NewTime messages when the
 * settings allow it.
 */
using ServiceSettings = AnalyticsStreamingServer.ServiceSettings;
using AES = ServiceManager.AES;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GARVAREN.VM.Messaging;
using GARVAREN.VM.Messaging.Commands;
using GARVAREN.VM.SysConf;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public static class SysConf
    {
        /// <summary>
        /// Read when InitializeReceiverManager runs, so whatever is assigned here by then is what
        /// ReceiverManager receives.
        /// </summary>
        public static MessageHandler msghandler = null;

        /// <summary>
        /// Set only in ReadAndValidateConfigXmlConfig. Because that line uses as, it becomes null
        /// if the deserialized object is not a VMSystem.
        /// </summary>
        public static VMSystem IvisConfig { get; private set; } = null;

        /// <summary>
        /// False for the three MADNotification trigger types and true for every other value,
        /// including TCPNotification, the MAENotification types and any unrecognised number.
        /// InterpretConfigFile sets up the Milestone event only when this is true.
        /// </summary>
        public static bool MAE
        {
            get
            {
                switch (SettingsReader.SrvSettings.TriggerRemoteVMSType)
                {
                    case (int)TriggerRemoteVMSType.MADNotification: return false;
                    case (int)TriggerRemoteVMSType.MADNotification_Only_AlertObj: return false;
                    case (int)TriggerRemoteVMSType.MADNotification_Only_GARVAREN: return false;
                    default: return true;
                }
            }
        }
        /// <summary>
        /// Checks that IvisConfig can be serialized back to XML. The written text is thrown away,
        /// so the only effect of a failure is a logged error naming the server IP.
        /// </summary>
        private static void CheckXmlConfiguration(ref string sError)
        {
            sError = "";
            XmlSerializer x = new XmlSerializer(typeof(VMSystem));

            try
            {
                x.Serialize(new StringWriter(), IvisConfig);
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr(
                    "CheckXmlConfiguration: ServerIP:{0} Exception: {1}",
                    SettingsReader.SrvSettings.ServerIP,
                    ex.Message);
            }
        }

        /// <summary>
        /// Returns false only when the message carries no XML text. Deserialization errors are not
        /// caught here and pass up through ProcessMessagingCommand. A problem found by
        /// CheckXmlConfiguration is only logged, and the method still returns true.
        /// </summary>
        private static bool ReadAndValidateConfigXmlConfig(MA_XMLConfiguration mt_xmlConfig)
        {
            string sError = "";
            if (string.IsNullOrEmpty(mt_xmlConfig.XMLConfig))
            {
                PrtServer.WriteInfo("ReadXmlConfiguration: No config file found");
                return false;
            }
            XmlSerializer x = new XmlSerializer(typeof(VMSystem));
            IvisConfig = x.Deserialize(new StringReader(mt_xmlConfig.XMLConfig)) as VMSystem;
            CheckXmlConfiguration(ref sError);
            return true;
        }

        //################################################################
        //read from XML Config
        //################################################################
        private static bool InterpretConfigFile()
        {
            // Applies IvisConfig step by step. An exception in any step skips all later steps,
            // including the settings merge, and the method returns false, so no restart follows.
            bool bUpdate = false;
            try
            {
                // Camera configuration comes first because the receiver step below runs only when
                // CameraConfigList has at least one entry.
                CameraConfiguration.CameraConfigInit(IvisConfig);
                
                // In standalone mode the VM description metadata is neither initialised nor saved.
                // Otherwise the metadata file is saved only when VMDescMetadataInit returns true.
                if (!SettingsReader.SrvSettings.StandaloneMode)
                {
                    if (VMDescMetadataConfig.VMDescMetadataInit(IvisConfig))
                        VMDescMetadataConfig.SaveVMDescMetadataXMLConfigFile();
                }
            
                if ((CameraConfiguration.CameraConfigList != null) &&
                    (CameraConfiguration.CameraConfigList.Count > 0))
                {
                    InitializeReceiverManager();

                    // Both values are read before UpdateServiceSettings runs, so this check sees
                    // the settings as they were before this configuration's parameters are merged.
                    if ((SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm) && MAE)
                        InitializeMilestoneEvent();
                }
                
                //Request Alerts
                TxManagementCommand.RequestAlertStatus();
                
                // Runs last; its result decides whether ProcessMessagingCommand restarts the
                // service.
                bUpdate = UpdateServiceSettings();
            }
            catch (Exception ex)
            {
                PrtServer.WriteWarn(
                    "SysConfig.InterpretConfigFile: Exception : {0}",
                    ex.Message);
            }

            return bUpdate;
        }

        /// <summary>
        /// Merges the parameters of the first VMServices entry whose VMProcessIdent is 17 into
        /// SrvSettings. It returns true only when at least one value changed and the settings file
        /// was written. A null IvisConfig, no matching entry or a failed write gives false.
        /// </summary>
        private static bool UpdateServiceSettings()
        {
            if (IvisConfig == null)
                return false;

            bool bUpdate = false;
            string sReason = "";

            var vmdef = IvisConfig.VMServices.Where(s => s.VMProcessIdent == 17).FirstOrDefault();
            if (vmdef == null)
                return false;

            // Inside this switch, continue moves to the next parameter, and so does break after an
            // assignment. Empty values, values equal to the current setting and unknown parameter
            // IDs change nothing. sReason keeps only the last change. A value that
            // Convert.ToInt32, int.Parse or bool.Parse rejects throws out of this method and is
            // caught in InterpretConfigFile.
            foreach (GARVAREN.VM.SysConf.ServiceParameter s in vmdef.ServiceParameterList)
            {
                switch (s.ServiceParameterID)
                {
                    case "HttpBindAddress":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.HttpBindAddress.Equals(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.HttpBindAddress = s.ServiceParameterValue;
                        sReason = "new HttpBindAddress: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "HttpStreamingBasePort":
                    {
                        // Example: with a stored port of 8080, the value "8080" compares equal and
                        // is skipped, while "8090" replaces the port and marks the settings for
                        // rewriting.
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.HttpStreamingBasePort == Convert.ToInt32(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.HttpStreamingBasePort = Convert.ToInt32(s.ServiceParameterValue);
                        sReason = "new HttpStreamingBasePort: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "EnableTriggerOnActivityOrAlarm":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm == bool.Parse(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm = bool.Parse(s.ServiceParameterValue);
                        sReason = "EnableTriggerOnActivityOrAlarm: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "TriggerRemoteAddress":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.TriggerRemoteAddress.Equals(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.TriggerRemoteAddress = s.ServiceParameterValue;
                        sReason = "new TriggerRemoteAddress: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "TriggerRemotePort":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.TriggerRemotePort == int.Parse(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.TriggerRemotePort = int.Parse(s.ServiceParameterValue);
                        sReason = "new TriggerRemotePort: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "TriggerRemoteVMSType":
                    {
                        if (string.IsNullOrEmpty(s.ServiceParameterValue))
                            continue;
                        int type = 0;
                        // Maps the type name to its numeric code, for example "MAENotification" to
                        // 22005. An unrecognised name leaves type at 0, so the type > 0 test keeps
                        // the current setting.
                        switch (s.ServiceParameterValue)
                        {
                            case "TCPNotification": type = 22001; break;
                            case "MADNotification": type = 22002; break;
                            case "MADNotification_Only_AlertObj": type = 22003; break;
                            case "MADNotification_Only_GARVAREN": type = 22004; break;
                            case "MAENotification": type = 22005; break;
                            case "MAENotification_Only_AlertObj": type = 22006; break;
                            case "MAENotification_Only_GARVAREN": type = 22007; break;
                        }
                        if ((type > 0) &&
                            (SettingsReader.SrvSettings.TriggerRemoteVMSType != type))
                        {
                            SettingsReader.SrvSettings.TriggerRemoteVMSType = type;
                            sReason = "new TriggerRemoteVMSType: " + s.ServiceParameterValue;
                            bUpdate = true;
                        }
                        break;
                    }
                    case "TriggerRemoteAlarm":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.TriggerRemoteAlarm == bool.Parse(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.TriggerRemoteAlarm = bool.Parse(s.ServiceParameterValue);
                        sReason = "TriggerRemoteAlarm: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "TriggerRemoteActivity":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.TriggerRemoteActivity == bool.Parse(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.TriggerRemoteActivity = bool.Parse(s.ServiceParameterValue);
                        sReason = "TriggerRemoteActivity: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "HttpUserName":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.HttpUserName.Equals(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.HttpUserName = s.ServiceParameterValue;
                        sReason = "new HttpUserName: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "HttpUserPassword":
                    {
                        if (string.IsNullOrEmpty(s.ServiceParameterValue))
                            continue;
                        // The incoming value is decrypted with DecryptIvisString and then
                        // encrypted again with EncryptPasswordString. That re-encrypted text is
                        // what is compared with and stored in the settings. The log reason leaves
                        // the value out.
                        string pw = AES.EncryptPasswordString(AES.DecryptIvisString(s.ServiceParameterValue), false);
                        if (SettingsReader.SrvSettings.HttpUserPassword.Equals(pw))
                            continue;
                        SettingsReader.SrvSettings.HttpUserPassword = pw;
                        sReason = "new HttpUserPassword";
                        bUpdate = true;
                        break;
                    }
                    case "MilestoneAnalyticsEventUsername":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername.Equals(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername = s.ServiceParameterValue;
                        sReason = "new MilestoneAnalyticsEventUsername: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "MilestoneAnalyticsEventPassword":
                    {
                        if (string.IsNullOrEmpty(s.ServiceParameterValue))
                            continue;
                        string pw = AES.EncryptPasswordString(AES.DecryptIvisString(s.ServiceParameterValue), false);
                        if (SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword.Equals(pw))
                            continue;
                        SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword = pw;
                        sReason = "new MilestoneAnalyticsEventPassword";
                        bUpdate = true;
                        break;
                    }
                    case "MilestoneMetadataServerActive":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataServerActive == bool.Parse(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataServerActive = bool.Parse(s.ServiceParameterValue);
                        sReason = "MilestoneMetadata MilestoneMetadataServerActive: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "MilestoneMetadataPort":
                    {
                        if ((string.IsNullOrEmpty(s.ServiceParameterValue)) ||
                            (SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataPort == int.Parse(s.ServiceParameterValue)))
                            continue;
                        SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataPort = int.Parse(s.ServiceParameterValue);
                        sReason = "new MilestoneMetadata MilestoneMetadataPort: " + s.ServiceParameterValue;
                        bUpdate = true;
                        break;
                    }
                    case "MilestoneMetadataPassword":
                    {
                        if (string.IsNullOrEmpty(s.ServiceParameterValue))
                            continue;
                        string pw = AES.EncryptPasswordString(AES.DecryptIvisString(s.ServiceParameterValue), false);
                        if (SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataPassword.Equals(pw))
                            continue;
                        SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataPassword = pw;
                        sReason = "new MilestoneMetadata MilestoneMetadataPassword";
                        bUpdate = true;
                        break;
                    }
                    case "MilestoneMetadataType":
                    {
                        if (string.IsNullOrEmpty(s.ServiceParameterValue))
                            continue;
                        // Unrecognised names keep the default OnvifMetadata. The two
                        // MilestoneMetadataType enums are different types, so the comparison and
                        // the assignment convert through their underlying numbers. Because of the
                        // type > 0 test, an enum member whose value is 0 is never written.
                        MilestoneMetadataType type = MilestoneMetadataType.OnvifMetadata;
                        switch (s.ServiceParameterValue)
                        {
                            case "OnvifMetadata": type = MilestoneMetadataType.OnvifMetadata; break;
                            case "BinaryMetadata": type = MilestoneMetadataType.BinaryMetadata; break;
                            case "Onvif_And_BinaryMetadata": type = MilestoneMetadataType.Onvif_And_BinaryMetadata; break;
                        }
                        if ((type > 0) &&
                            ((MilestoneMetadataType)SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataType != type))
                        {
                            SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataType = (global::AnalyticsStreamingServer.MilestoneMetadataType)type;
                            sReason = "new MilestoneMetadata MilestoneMetadataType: " + s.ServiceParameterValue;
                            bUpdate = true;
                        }
                        break;
                    }
                }
            }

            if (bUpdate)
            {
                PrtServer.WriteInfo("UpdateServiceSettings: creating new XML settings file reson:" + sReason);
                try
                {
                    // The read-only flag and the Hidden attribute are cleared first, because
                    // overwriting an existing hidden or read-only file fails with an access error
                    // on Windows. Hidden is set again after writing.
                    FileInfo fi = new FileInfo(SettingsXML.SettingsPathFilename)
                    {
                        IsReadOnly = false
                    };
                    fi.Attributes &= ~FileAttributes.Hidden;

                    XmlSerializer sr = new XmlSerializer(typeof(ServiceSettings));
                    // If Serialize or the attribute calls throw, the catch below returns false, so
                    // no restart is requested.
                    StreamWriter wr = new StreamWriter(SettingsXML.SettingsPathFilename);
                    sr.Serialize(wr, SettingsReader.SrvSettings);
                    wr.Close();

                    File.SetAttributes(SettingsXML.SettingsPathFilename, File.GetAttributes(SettingsXML.SettingsPathFilename) | FileAttributes.Hidden);
                    PrtServer.WriteInfo("UpdateServiceSettings: created file {0}", SettingsXML.SettingsPathFilename);
                }
                catch (Exception fe)
                {
                    PrtServer.WriteErr("SysConf.UpdateServiceSettings: exception: {0}", fe.Message);
                    return false;
                }
            }
            return bUpdate;
        }

        /// <summary>
        /// Wraps the MilestoneEventManager set-up so that a failure is logged and configuration
        /// carries on with the alert request and the settings merge.
        /// </summary>
        private static void InitializeMilestoneEvent()
        {
            try
            {
                MilestoneEventManager.InitializeMilestoneEvent();
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("MilestoneEventManager.InitializeMilestoneEvent failed.\nException:\n{0}", e.ToString());
            }
        }

        /// <summary>
        /// Gives ReceiverManager a MessageHandler built from msghandler before InitializeReceiver
        /// runs. Failures are logged and not rethrown, so InterpretConfigFile continues.
        /// </summary>
        public static void InitializeReceiverManager()
        {
            try
            {
                ReceiverManager.msgHandler = new MessageHandler(msghandler);
                ReceiverManager.InitializeReceiver();
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("ReceiverManager.initialization failed.\nException:\n{0}", e.ToString());
            }
        }

        /// <summary>
        /// Entry point for a configuration message. Nothing happens if the XML text is empty;
        /// otherwise the print server is started before the configuration is interpreted. When the
        /// settings file was rewritten, RestartService(2) blocks this thread for two seconds before
        /// launching the restart helper.
        /// </summary>
        public static void ProcessMessagingCommand(MA_XMLConfiguration cmd)
        {
            if (ReadAndValidateConfigXmlConfig(cmd))
            {
                AnalyticsStreamingServer.StartPrtServer();
                if (InterpretConfigFile())
                {
                    ServiceCmds.RestartService(2);
                }
            }
        }

        /// <summary>
        /// Adjusts the system clock from an MA_NewTime message, and only when SetSystemTime is
        /// enabled in the settings.
        /// </summary>
        public static void NewTime(MA_NewTime cmd)
        {
            if (!SettingsReader.SrvSettings.SetSystemTime)
                return;

            DateTime universalT = DateTime.UtcNow;

            if (ServiceCmds.printInternalMessages)
                PrtServer.WriteInfo("Rx MA_NewTime, actual: " + cmd.ActualDateTime +
                                    " Internal: " + universalT);
            try
            {
                // DateTime subtraction ignores Kind, so ActualDateTime is compared tick for tick
                // with the current UTC time. Example: 12:00:03 against 12:00:01 gives 2 seconds
                // and the clock is set, while a gap of 0.8 seconds either way leaves it alone.
                TimeSpan ts = cmd.ActualDateTime - universalT;
                if (Math.Abs(ts.TotalSeconds) > 1)
                {
                    PrtServer.WriteInfo("Setting new system time! Difference: " + ts.TotalSeconds + " Actual datetime: " + cmd.ActualDateTime);
                    SystemTime.SetSystemTime(cmd.ActualDateTime);
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("NewTime: Exception: " + e.Message + " - " + e.StackTrace);
            }
        }
    }
}
