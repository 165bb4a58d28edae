namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Names and defaults the service reads, together with the registration values for the service
    /// control manager.
    /// </summary>
    static class AnalyticsStreamingServerConstants
    {
        /// <summary>
        /// Service control manager name of the AnalyticsStreamingServer service.
        /// </summary>
        public static string svcName            = "VMAnalyticsStreamingServer";
        public static string svcDisplayName     = "Valdavia Analytics Streaming Server Service";
        public static string svcDescription     = "Valdavia Analytics Streaming Server Service";
        /// <summary>
        /// The time AnalyticsStreamingServer waits for another instance of AnalyticsStreamingServer to stop if more than one instance of AnalyticsStreamingServer is detected
        /// </summary>
        public static int restartServiceTimeout = 60;
        /// <summary>
        /// Service recovery action -> 0=None, 1=Restart service
        /// </summary>
        public static int svcRecoveryAction     = 1;
        /// <summary>
        /// Service recovery action execution after delay in ms
        /// </summary>
        public static int svcRecoveryActionDelay = (30 * 1000);
        /// <summary>
        /// Service recovery error counter reset period in ms
        /// </summary>
        public static int svcErrorCounterResetPeriod = (365 * 24 * 3600);

        /// <summary>
        /// Lists the parameters form the service control manager
        /// </summary>
        public static string sysConfFileName                     = "SystemConfigurationFile"; //Name of the file containing the system configuration of the management server.
        /// <summary>
        /// Parameter name. The file name used for it by default is in the next field.
        /// </summary>
        public static string vmDescMetadataConfFileName          = "VMDescMetadataConfigurationFile"; //Name of the file containing the VM_Desc MetaData analytics configuration provided in 2021.7.0.
        public static string vmDescMetadataConfFile              = "VMDesc_Metadata.xml";
        public static string settingsFileName                    = "SettingsFile"; //Name of the file where the settings should be stored
        public static string settingsFile                        = "Settings.xml";
        public static string nettermServerPortName               = "NettermServerPort";
        /// <summary>
        /// Used when the NettermServerPort parameter is not given.
        /// </summary>
        public static int nettermServerPort                      = 7010; //Default port number for the Netterm server

        public static string recordingDirectoryName = "SystemObjectRecords";
}
}
