namespace GARVAREN.VM.CommonEnums
{
    public enum ClientErrorType
    {
        /// <summary>
        /// Zero is InvalidErrorType, so an unset field is not an error.
        /// </summary>
        InvalidErrorType = 0,
        FunctionNotAllowed = 1,  // Function not allowed
        PTAlreadyUsed = 2,       // Pan/Tilt already used

        DeviceServerDisconnected = 3, // device server is disconnected
        SubSystemDisconnected = 4,    // subsystem is disconnected

        IODeviceFailed = 5,      // IO device is failed

        //full license dongle
        NotLicensedManagements = 6,     // more management then ordered
        /// <summary>
        /// Values 6 to 11 report counts above what the licence dongle allows.
        /// </summary>
        NotLicensedDeviceServers = 7,    // more device servers then ordered
        NotLicensedSubSystem = 8,        // more subsystems then ordered
        NotLicensedClients = 9,          // more clients then ordered
        NotLicensedCameras = 10,         // more cameras then ordered
        NotLicensedDetections = 11,      // more cameras with detection then ordered

        //OEM-Client full license dongle
        NotLicensedCentralManagements = 12,  // more managements then ordered
        /// <summary>
        /// The numbers are not in order; 16 comes after 13 here while 14 and 15 follow, so sort by
        /// value, not by position, when reading.
        /// </summary>
        ManagementServerDisconnected = 13,   // management server is disconnected
        DeviceServerLoginError = 16,         // login error to /garvaren/apc/device server
        //MultiSite
        MultiSiteStreamingServerDisconnected = 14, // Multi Site Streaming Server is disconnected

        //Cable
        CameraMonitoringTimeout = 15,          // Camera monitoring timeout

        /// <summary>
        /// Values 17 to 20 are unused.
        /// </summary>
        FunctionModulSystemError = 21,        // functional modul has a system error
        DeviceServerSystemError = 22,         // device server has a system error
        ManagementSystemError = 23,           // /garvaren/vms/management server has a system error
        ClientSystemError = 24,               // /garvaren/vms/client has a system error

        //Plugin
        QuitQueueOverrun = 25,    // full quit queue at management
        /// <summary>
        /// QuitQueueReady is the clearing event that pairs with QuitQueueOverrun.
        /// </summary>
        QuitQueueReady = 26,      // full quit queue is empty again

        DataBaseDisconnected = 27,           // database disconnected

        DonglePlugOut = 31,             // dongle plug out

        PermArchiveError = 32,          // Error in Permanent Archive
        // *** Recording Age Error
        RecordingError = 33,
        /// <summary>
        /// Each warning and error has a paired cleared value one higher, for example 35 and 36.
        /// </summary>
        RecordingClearError = 34,
        RecordingAgeWarning = 35,
        RecordingAgeWarningCleared = 36,
        RecordingAgeError = 37,
        RecordingAgeErrorCleared = 38,

        /// <summary>
        /// Values 39 to 40 and 43 to 49 are unused.
        /// </summary>
        MonitoringServiceDisconnected = 41, // monitoring service is disconnected
        BackupServerDisconnected = 42,      // backup server service is disconnected

        //XML Signature
        XMLNoSignature = 50,                // XML no signature warning
        /// <summary>
        /// Values 50 to 55 are XML signature checks; some are warnings and others are errors.
        /// </summary>
        XMLErrorSignature = 51,             // XML frame or value is wrong
        XMLForeignSignature = 52,           // XML foreign signature warning
        XMLMissingCertificate = 53,         // XML missing certificate warning
        XMLCertificateError = 54,           // XML certificate error
        XMLCertificateSelfsigned = 55,      // XML certificate self signed warning
    }
}
