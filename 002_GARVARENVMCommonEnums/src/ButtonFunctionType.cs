/*
 * Numbers every function a user button can trigger, grouped in blocks: pan/tilt control 1 to 26,
 * single camera, input and output actions 31 to 50, their group versions 51 to 70, and detection,
 * test and fault commands 71 to 77. Manual recording, modes and alert quitting take 80 to 94,
 * program activation 101 to 106, door and access point commands 111 to 127, and revision timers
 * 131 to 138. The values are fixed integers, so renumbering a member changes the meaning of stored
 * or sent values. Integers in the gaps cast without error but match no name.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ButtonFunctionType
    /// </summary>
    public enum ButtonFunctionType
    {
        Invalid = 0,
        PanTiltLeft = 1,
        PanTiltRight = 2,
        PanTiltUp = 3,
        PanTiltDown = 4,
        PanTiltZoomPlus = 5,
        PanTiltZoomMinus = 6,
        PanTiltFocusPlus = 7,
        PanTiltFocusMinus = 8,
        PanTiltLeftUp = 9,
        PanTiltLeftDown = 10,
        PanTiltRightUp = 11,
        PanTiltRightDown = 12,
        PanTiltIrisOpen = 13,
        PanTiltIrisClose = 14,
        PanTiltGoFixPosition = 15,
        PanTiltHome = 16,
        PanTiltSpecialCommands = 17,
        PanTiltStorePosition = 18,
        PanTiltAuxOn = 19,
        PanTiltAuxOff = 20,
        PanTiltClearPosition = 21,
        PanTiltSetZeroPosition = 22,
        PanTiltSetAddressOffset = 23,
        PanTiltMovingDegreeSec = 24,
        PanTiltLocked = 25,      // switch PanTilt to locked (will not respond to any request anymore)
        PanTiltUnlocked = 26,    // switch PanTilt to unlocked
        /// <summary>
        /// Single-item actions come in threes for cameras, inputs and outputs: on, off, and a third
        /// member whose name joins both, for example 31, 32 and 33.
        /// </summary>
        CameraActive = 31,
        CameraInactive = 32,
        CameraInactiveActive = 33,
        InputActive = 34,
        InputInactive = 35,
        InputInactiveActive = 36,
        OutputActivation = 37,
        OutputDeactivation = 38,
        OutputActivationDeactivation = 39,
        DisplayCameraAutomaticView = 40,
        ClearCameraAutomaticView = 41,
        DisplayClearCameraAutomaticView = 42,
        CameraRevision = 43,
        InputRevision = 44,
        OutputRevision = 45,
        CameraInactiveTimer = 46,
        InputInactiveTimer = 47,
        InputRevisionOff = 48,
        OutputRevisionOff = 49,
        CameraRevisionOff = 50,
        /// <summary>
        /// Each group action is its single-item counterpart plus 20. For example, CameraGroupActive
        /// 51 is CameraActive 31 + 20, and CameraGroupRevisionOff 70 is CameraRevisionOff 50 + 20;
        /// the offset holds for every member from 31 to 50.
        /// </summary>
        CameraGroupActive = 51,
        CameraGroupInactive = 52,
        CameraGroupInactiveActive = 53,
        InputGroupActive = 54,
        InputGroupInactive = 55,
        InputGroupInactiveActive = 56,
        OutputGroupActivation = 57,
        OutputGroupDeactivation = 58,
        OutputGroupActivationDeactivation = 59,
        DisplayCameraGroupAutomaticView = 60,
        ClearCameraGroupAutomaticView = 61,
        DisplayClearCameraGroupAutomaticView = 62,
        CameraGroupRevision = 63,
        InputGroupRevision = 64,
        OutputGroupRevision = 65,
        CameraGroupInactiveTimer = 66,
        InputGroupInactiveTimer = 67,
        InputGroupRevisionOff = 68,
        OutputGroupRevisionOff = 69,
        CameraGroupRevisionOff = 70,
        ResetDetection = 71,
        ActivateTestAlert = 72,
        ActivateTestAlertInput = 73,
        ClearFaultsCamera = 74,
        ClearFaultsInput = 75,
        ClearAllFaults = 76,
        ClearFaultsOutput = 77,
        StartRecordingManuel = 80,
        StopRecordingManuel = 81,
        StartStopRecordingManuel = 82,
        ClearSaboTech = 90, // not used by client
        QuitAutoMode = 91,
        QuitManuellMode = 92,
        CameraQuitAlert = 93,   // client only
        InputQuitAlert = 94,    // client only
        ActivateProgramCamera = 101,
        DeactivateProgramCamera = 102,
        ActivateDeactivateProgramCamera = 103,
        ActivateProgramCameraGroup = 104,
        DeactivateProgramCameraGroup = 105,
        ActivateDeactivateProgramCameraGroup = 106,

        /// <summary>
        /// Door and access point commands share one block. Their numbers differ from
        /// ContextActionType, where DoorAccess is 51, so convert between the two enums by name, not
        /// by casting.
        /// </summary>
        DoorAccess = 111,
        DoorLock = 112,
        DoorUnlock = 113,
        DoorBlock = 114,
        DoorActive = 115,
        DoorInactive = 116,
        DoorRevision = 117,
        DoorRevisionOff = 118,
        ActivateTestAlertDoor = 119,
        AccessPointEnable = 120,
        AccessPointDisable = 121,
        ExternalAuthorization = 122,
        AccessPointActive = 123,
        AccessPointInactive = 124,
        AccessPointRevision = 125,
        AccessPointRevisionOff = 126,
        ActivateTestAlertAccessPoint = 127,
        /// <summary>
        /// Revision timers do not follow the +20 rule: single items take 131 to 135 and groups 136
        /// to 138, so CameraGroupRevisionTimer is 136, not 151.
        /// </summary>
        CameraRevisionTimer = 131,
        InputRevisionTimer = 132,
        OutputRevisionTimer = 133,
        DoorRevisionTimer = 134,
        AccessPointRevisionTimer = 135,
        CameraGroupRevisionTimer = 136,
        InputGroupRevisionTimer = 137,
        OutputGroupRevisionTimer = 138,
    }
}
