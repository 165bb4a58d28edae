/*
 * Numbers the actions that can be applied to cameras, inputs, outputs, groups, doors, access
 * points and the management. They fall in blocks: single items 1 to 19, groups 21 to 31, manual
 * recording 41 and 42, doors and access points 51 to 71, revision timers 72 to 79 and management
 * 80 to 82. Zero is Invalid, which is also the default.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ContextActionType
    /// </summary>
    public enum ContextActionType
    {
        Invalid = 0,
        CameraActive = 1,
        CameraInactive = 2,
        InputActive = 3,
        InputInactive = 4,
        OutputActivation = 5,
        OutputDeactivation = 6,
        ResetDetection = 7,
        ActivateTestAlert = 8,
        ActivateTestAlertInput = 9,
        CameraRevision = 10,
        InputRevision = 11,
        OutputRevision = 12,
        CameraQuitAlert = 13,
        InputQuitAlert = 14,
        CameraClearSaboTech = 15,
        InputClearSaboTech = 16,
        OutputClearSaboTech = 17,
        CameraInactiveTimer = 18,
        InputInactiveTimer = 19,

        /// <summary>
        /// Group values here are not a fixed offset from single ones: CameraActive is 1 and
        /// CameraGroupActive is 21, but CameraRevision 10 maps to CameraGroupRevision 27.
        /// </summary>
        CameraGroupActive = 21,
        CameraGroupInactive = 22,
        InputGroupActive = 23,
        InputGroupInactive = 24,
        OutputGroupActivation = 25,
        OutputGroupDeactivation = 26,
        CameraGroupRevision = 27,
        InputGroupRevision = 28,
        OutputGroupRevision = 29,

        CameraGroupInactiveTimer = 30,
        InputGroupInactiveTimer = 31,

        StartRecordingManuel = 41,
        StopRecordingManuel = 42,

        /// <summary>
        /// The same names carry other numbers in ButtonFunctionType; DoorAccess is 111 there and 51
        /// here, so translate by name.
        /// </summary>
        DoorAccess = 51,
        DoorLock = 52,
        DoorUnlock = 53,
        DoorBlock = 54,
        DoorActive = 55,
        DoorInactive = 56,
        DoorInactiveTimer = 57,
        DoorRevision = 58,
        ActivateTestAlertDoor = 59,
        AccessPointEnable = 60,
        AccessPointDisable = 61,
        ExternalAuthorization = 62,
        AccessPointActive = 63,
        AccessPointInactive = 64,
        AccessPointInactiveTimer = 65,
        AccessPointRevision = 66,
        ActivateTestAlertAccessPoint = 67,

        DoorQuitAlert = 68,    // client only
        DoorClearSaboTech = 69,    // not used by client

        AccessPointQuitAlert = 70,    // client only
        AccessPointClearSaboTech = 71,    // not used by client

        CameraRevisionTimer = 72,    
        InputRevisionTimer = 73,
        OutputRevisionTimer = 74,    
        DoorRevisionTimer = 75,    
        AccessPointRevisionTimer = 76,    
        CameraGroupRevisionTimer = 77,    
        InputGroupRevisionTimer = 78,    
        OutputGroupRevisionTimer = 79,

        ManagementActive = 80,
        ManagementRevision = 81,

        ManagementRevisionTimer = 82,
    }
}
