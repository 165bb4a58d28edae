/*
 * Lists the actions an event can trigger, each identified by its integer value, not by where it is
 * declared. Values cluster by name prefix: 10–18 and 201–235 for display members, 20–29 for
 * PTCamera members, 30–39 plus 240–241 for recording, 40–48 for uploads and messages, 50–99 for
 * activating, deactivating and similar actions, and 100–163 for modes, programs, doors and access
 * points. C# lets two names share a value, and they would then be indistinguishable, so a new
 * member needs a number not yet used.
 */
namespace GARVAREN.VM.SysConf
{
    public enum EventActionTypes
    {
        /// <summary>
        /// Zero, so any field or array element of this type that is never assigned reads as this
        /// member.
        /// </summary>
        InvalidEventAction = 0,
        
        WriteIntoQuitQueue = 1,
        WriteIntoInfoWindow = 2,
        /// <summary>
        /// The 1001–1007 members are declared among the small values but numbered far from them; a
        /// switch or cast goes by number, so their position in this list changes nothing.
        /// </summary>
        WriteDeviceStatusIntoInfoWindow = 1001,
        WriteDeviceStatusIntoDB = 1002,
        WriteFreeTextIntoDB = 1003,
        AquireAlertBeforeQuit = 1004,
        MustWriteInfoDBBeforeQuit = 1005,
        ShowUserMeasure = 3,
        SendMessageStringSubsystem = 4,
        QuitAlarmImplicit = 5,
        QuitCameraAlarm = 6,
        QuitInputAlarm = 7,
        QuitInputNextAlarm = 8,
        SendMessageGlobalTcpSubSystem = 9,
        /// <summary>
        /// 19 is declared here after 9, while 10–18 follow further down.
        /// </summary>
        SendHTTPRequestSubSystem = 19,
        WriteIntoQuitQueueCondition = 1006,
        QuitQueueCondition = 1007,

        /// <summary>
        /// The Implicit members 10–12 follow the same order as their plain counterparts 13–15, so
        /// each Implicit value is three below its counterpart, e.g. DisplayCameraLive 13 minus 3
        /// gives DisplayCameraLiveImplicit 10.
        /// </summary>
        DisplayCameraLiveImplicit = 10,
        DisplayCameraHistoryImplicit = 11,
        DisplayCameraSinglePictureImplicit = 12,
        DisplayCameraLive = 13,
        DisplayCameraHistory = 14,
        DisplayCameraSinglePicture = 15,
        DisplayAlarmView = 16,
        DisplaySequence = 17,
        DisplayCameraLive3DTracker = 18,
        /// <summary>
        /// Numbering jumps to 201 here; 211–219 and 224–229 have no member, and 240–241 belong to
        /// recording members below.
        /// </summary>
        DisplaySiteplan = 201,
        DisplayGoogleMap = 202,
        DisplaySiteplanZoomed = 203,
        DisplaySwitchSiteplanView = 204,
        DisplaySwitchGoogleMapView = 205,
        DisplaySwitchSiteplanControl = 206,
        DisplaySwitchGoogleMapControl = 207,
        DisplayGoogleMapGPS = 208,
        DisplayBrowserURL = 209,
        DisplayDynamicURL = 210,
        DisplayTerrainModelCamera = 220,
        DisplayTerrainModelPlacemark = 221,
        DisplaySwitchTerrainModelCamera = 222,
        DisplaySwitchTerrainModelPlacemark = 223,
        DisplayViewClientMonitor = 230,
        ClearViewClientMonitor = 231,
        DisplayViewMSMClientMonitor = 232,
        ClearViewMSMClientMonitor = 233,
        DisplayMSMCameraLive = 234,
        DisplayMCameraLive = 235,

        /// <summary>
        /// The PTCamera members fill 20–29 without a gap.
        /// </summary>
        PTCameraFixedPos = 20,
        PTCamera3DPos = 21,
        PTCameraZonePos = 22,
        PTCameraLineDomTrack = 23,
        PTCameraSetAllParkPosition = 24,
        PTCamera3DTrackerPos = 25,
        PTCameraFirstPos = 26,
        PTCameraZoneDomTrack = 27,
        PTCameraLastManuelPos = 28,
        PTCamera3DPosAutomatic = 29,

        /// <summary>
        /// Recording members take 30–39; the Seconds variants 240 and 241 keep the order of 30 and
        /// 31, each 210 above its counterpart.
        /// </summary>
        StartAlarmRecordingImplizit = 30,
        StartAlarmRecordingCamera = 31,
        StartManuellRecording = 32,
        StopManuellRecording = 33,
        StartStopManualRecording = 34,
        StartActivityRecording = 35,
        StopActivityRecording = 36,
        StartStopActivityRecording = 37,
        AutomaticExportHistory = 38,
        AutomaticExportJpeg = 39,
        StartAlarmRecordingImplizitSeconds = 240,
        StartAlarmRecordingCameraSeconds = 241,

        FtpUploadSinglePicture = 40,
        FtpUploadHistory = 41,
        SmtpUploadSinglePicture = 42,
        SmtpUploadHistory = 43,
        EmailUploadSinglePictures = 44,
        MMSUploadSinglePicture = 45,
        SMSDefaultEventMessage = 46,
        SMSEventMessage = 47,
        SendFreeTextEmail = 48,

        /// <summary>
        /// From 50 to 81 most members come in triples of consecutive numbers, the combined name
        /// last, e.g. ActivateOutput 50, DeactivateOutput 51, ActivateDeactivateOutput 52.
        /// </summary>
        ActivateOutput = 50,
        DeactivateOutput = 51,
        ActivateDeactivateOutput = 52,

        ActivateCamera = 53,
        DeactivateCamera = 54,
        DeactivateActivateCamera = 55,

        ActivateInput = 56,
        DeactivateInput = 57,
        DeactivateActivateInput = 58,

        DisplayCameraAutomaticView = 59,
        ClearCameraAutomaticView = 60,
        DisplayClearCameraAutomaticView = 61,
        /// <summary>
        /// 163 is declared with the 59–61 automatic-view triple but is numbered next to 161 and 162
        /// at the end of the enum.
        /// </summary>
        DisplayCameraAutomaticViewSeconds = 163,

        /// <summary>
        /// 62 stands alone between the 59–61 triple and the 63–81 run.
        /// </summary>
        ActivateDeactivateOutputAlarm = 62,

        ActivateOutputWithQuit = 63,
        DisableCamera = 64,
        EnableCamera = 65,
        DisableEnableCamera = 66,
        ActivateUserButton = 67,
        DeactivateUserButton = 68,
        ActivateDeactivateUserButton = 69,
        ActivateOutputGroup = 70,
        DeactivateOutputGroup = 71,
        ActivateDeactivateOutputGroup = 72,
        ActivateCameraGroup = 73,
        DeactivateCameraGroup = 74,
        DeactivateActivateCameraGroup = 75,
        ActivateInputGroup = 76,
        DeactivateInputGroup = 77,
        DeactivateActivateInputGroup = 78,
        DisplayCameraGroupAutomaticView = 79,
        ClearCameraGroupAutomaticView = 80,
        DisplayClearCameraGroupAutomaticView = 81,
        ResetDetection = 90,
        ActivateTestAlertCamera = 91,
        ActivateTestAlertInput = 92,
        SoundFilePlay = 93,
        SpeakOutputClient = 94,
        SendServiceCmd = 95,
        StartExternalProgramm = 96,
        TimeDelay = 97,
        SpeakDynamicClient = 98,

        ActionListFunctionModulAlertType = 99,

        /// <summary>
        /// 900–903 are declared mid-list but lie numerically above every member except 1001–1007.
        /// </summary>
        SendTCPMessageStringCamera = 900, 
        SendHTTPMessageStringCamera = 901,
        SendTCPMessageStringQuitCamera = 902, 
        SendHTTPMessageStringQuitCamera = 903,
        
        /// <summary>
        /// Mode and program members use triples again from 100 to 124, then jump to 130–135,
        /// 141–145 and 151–154.
        /// </summary>
        ActivateDayMode = 100,
        ActivateNightMode = 101,
        ActivateDeactivateNightMode = 102,
        ActivateExtraProgram = 103,
        DeactivateExtraProgram = 104,
        ActivateDeactivateExtraProgram = 105,
        ActivateExtraProgramCamera = 106,
        DeactivateExtraProgramCamera = 107,
        ActivateDeactivateExtraProgramCamera = 108,
        ActivateProgramCamera = 109,
        DeactivateProgramCamera = 110,
        ActivateDeactivateProgramCamera = 111,
        QuitAutoMode = 112,
        QuitManuellMode = 113,
        QuitAutoManuellMode = 114,
        ActivateSnowMode = 115,
        DeactivateSnowMode = 116,
        ActivateDeactivateSnowMode = 117,
        ActivateXDay = 118,
        DeactivateXDay = 119,
        ActivateDeactivateXDay = 120,
        ActivateColorModeAllCameras = 121,
        ActivateBwModeAllCameras = 122,
        ActivateDeactivateBwModeAllCameras = 123,
        ClearSaboTech = 124,
        ActivateExtraProgramCameraGroup = 130,
        DeactivateExtraProgramCameraGroup = 131,
        ActivateDeactivateExtraProgramCameraGroup = 132,
        ActivateProgramCameraGroup = 133,
        DeactivateProgramCameraGroup = 134,
        ActivateDeactivateProgramCameraGroup = 135,
        AccessDoor = 141,
        LockDoor = 142,
        UnlockDoor = 143,
        BlockDoor = 144,
        ActivateTestAlertDoor = 145,
        EnableAccessPoint = 151,
        DisableAccessPoint = 152,
        ExternalAuthorization = 153,
        ActivateTestAlertAccessPoint = 154,
        /// <summary>
        /// 161 and 162 are the last declared members; 163, which follows them numerically, is
        /// declared earlier.
        /// </summary>
        ShowUserMeasureDynamic = 161,
        ShowMetaInfoCameraDynamic = 162
    }
}
