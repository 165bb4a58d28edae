/*
 * Packs door status into 17 bit flags from 0x0001 to 0x00010000: conditions, alert kinds, timers
 * and a priority bit. No member is zero. Example: DoorOpened | DoorAlertOpened yields 0x0081.
 */
namespace GARVAREN.VM.CommonEnums
{
    using System;

    /// <summary>
    /// Enumeration DoorState
    /// </summary>
    [Flags]
    public enum DoorState
    {
        DoorOpened = 0x0001,
        DoorLocked = 0x0002,
        DoorFailed = 0x0004,
        DoorRevision = 0x0008,  
        DoorStateInactive = 0x0010,
        DoorStateTechnic = 0x0020,
        DoorStateSabotage = 0x0040,
        DoorAlertOpened = 0x0080,
        DoorAlertClosed = 0x0100,
        DoorAlertExternal = 0x0200,
        DoorAlertTechnic = 0x0400,
        DoorAlertSabotage = 0x0800,
        DoorAlertForcedOpen = 0x1000,
        DoorAlertOpenTooLong = 0x2000,
        DoorStateInactiveTimer = 0x4000,
        DoorRevisionTimer = 0x8000,
        DoorStateHighPriority = 0x00010000,
    }
}
