namespace GARVAREN.VM.CommonEnums
{
    public enum ClientInfoType
    {
        /// <summary>
        /// Zero is InvalidInfoType, so an unset field carries no information.
        /// </summary>
        InvalidInfoType = 0,
        PTSelected = 1,          // PT selected
        /// <summary>
        /// This is sent when a new pan/tilt is selected, to say the old one is deselected.
        /// </summary>
        PTDeselected = 2,        // new PT selected, deselect old one
        PTPositionSaved = 3,     // position of PT saved from client 0x84
        DeviceServerConnected = 4,
        DayModeActivated = 5,    // day mode activated
        NightModeActivated = 6,  // night mode activated
        /// <summary>
        /// Most notices come in on/off pairs with the "on" value first, for example 7 and 8.
        /// </summary>
        CameraActivated = 7,
        CameraDeactivated = 8,
        InputActivated = 9,
        InputDeactivated = 10,
        OutputActivated = 11,
        OutputDeactivated = 12,
        QuitAutoMode = 13,
        QuitManuelMode = 14,
        SubSystemConnected = 15,
        XDayActivated = 16,
        XDayDeactivated = 17,
        CameraRevision = 18,
        InputRevision = 19,
        OutputRevision = 20,
        CameraRevisionOff = 21,
        InputRevisionOff = 22,
        OutputRevisionOff = 23,
        ExternalProgramActivated = 24,
        ExternalProgramDeactivated = 25,
        IODeviceReady = 26,      // IO device is ready
        SnowModePossibleActivate = 27,  // snow mode is possible
        SnowModePossibleDeactivate = 28,  // snow mode not possible
        ManualRecordingStarted = 29,  // Recording started manualy
        ManualRecordingStopped = 30,  // Recording stopped manualy
        /// <summary>
        /// Values 31 to 33 clear faults on one object kind; 34 is the combined form.
        /// </summary>
        ClearSaboTechCamera = 31, //Camera
        ClearSaboTechInput = 32, //Input
        ClearSaboTechOutput = 33, //Output
        ClearSaboTech = 34, //not used
        DonglePlugIn = 35, // dongle plug in
        /// <summary>
        /// This value is 36, but DonglePlugOut in ClientErrorType is 31; the two enums are numbered
        /// separately.
        /// </summary>
        DonglePlugOut = 36, // dongle plug out
        UserButtonActivated = 37,
        UserButtonDeactivated = 38,
        TimerActivated = 39,
        TimerDeactivated = 40,
        CameraEnabled = 41,
        CameraDisabled = 42,

        ManagementServerConnected = 43,

        PermArchiveWarning = 44, // Warning from Permanent Archive

        InfoFreeText = 45, // Management Info

        RecordingCleared = 46,
        DeviceServerRedundancyOn = 47, // DeviceServer redundant mode detected
        DeviceServerRedundancyOff = 48, // DeviceServer redundant mode not detected
        DataBaseConnected = 49, // database connected
        //MultiSite
        MultiSiteStreamingServerConnected = 50, // Multi Site Streaming Server is connected

        // Door
        DoorActivated = 51,
        DoorDeactivated = 52,
        DoorRevision = 53,
        DoorRevisionOff = 54,

        // AccessPoint
        AccessPointActivated = 55,
        AccessPointDeactivated = 56,
        AccessPointRevision = 57,
        AccessPointRevisionOff = 58,

        /// <summary>
        /// Values 59 and 60 are unused.
        /// </summary>
        DoorAccessed = 61,
        DoorLocked = 62,
        DoorUnlocked = 63,
        DoorBlocked = 64,
        AccessPointEnabled = 65,
        AccessPointDisabled = 66,
        ExternalAuthorization = 67,

        DoorOpened = 68,
        DoorClosed = 69,
        DoorForcedOpen = 70,
        DoorOpenTooLong = 71,
        DoorTamper = 72,
        DoorFault = 73,
        AccessPointGranted = 74,
        AccessPointDenied = 75,

        ClearSaboTechDoor = 76,
        ClearSaboTechAccessPoint = 77,

        /// <summary>
        /// Values 78 to 80, 83 to 90, and 93 to 100 are unused.
        /// </summary>
        MonitoringServiceConnected = 81,    // monitoring service is connected
        BackupServerConnected = 82,         // backup server service is connected
        ManagementActivated = 91,

        ManagementRevision = 92,

        /// <summary>
        /// These match ButtonFunctionType PanTiltLocked and PanTiltUnlocked in name but not in
        /// number.
        /// </summary>
        PanTiltLocked = 101,      // PanTilt in locked state
        PanTiltUnlocked = 102,    // PanTilt in unlocked state
    }
}
