/*
 * Packs a camera's status into 32 bit flags on an unsigned base, which the top flag
 * AlertSafetyZone needs because 0x80000000 exceeds the int range. Bits 0 to 4 hold operating
 * conditions and bits 5 to 24 alert and pre-alert kinds. Bits 25 to 30 hold timers, disabling,
 * redundancy, audio failure and priority, and bit 31 is another alert. No member is zero, so an
 * empty state is the unnamed value 0. Example: Inactive | Revision gives 0x00000009, and
 * HasFlag(CameraState.Revision) on it is true.
 */
namespace GARVAREN.VM.CommonEnums
{
    using System;

    //==============================================================================
    // CameraState
    //	MSB						                          LSB
    //	31                                               0	Bit
    //	1 000 000 000 000000000 000 000 000 0000000 0000000	Phys. Bit
    //==============================================================================

    /// <summary>
    /// Enumeration CameraState
    /// </summary>
    [Flags]
    public enum CameraState : uint
    {
        Inactive = 0x00000001,

        Technic = 0x00000002,

        VideoFail = 0x00000004,

        Revision = 0x00000008,

        ControllDisplay = 0x00000010,

        AlertObjectDetection = 0x00000020,

        AlertTestAlert = 0x00000040,

        AlertVideoFail = 0x00000080,

        AlertVideoAlert = 0x00000100,

        AlertTechnic = 0x00000200,

        AlertSabotage = 0x00000400,

        AlertDataFail = 0x00000800,

        AlertControlDisp = 0x00001000,

        AlertItemRemoved = 0x00002000,

        AlertItemLeft = 0x00004000,

        AlertFire = 0x00008000,

        AlertSmoke = 0x00010000,

        AlertEmergencyLane = 0x00020000,

        PreAlertTypeFire = 0x00040000,

        PreAlertTypeSmoke = 0x00080000,

        Alert3DZoneDetection = 0x00100000,

        AlertCar = 0x00200000,

        AlertLoitering = 0x00400000,

        AlertReserve4 = 0x00800000,

        AlertReserve5 = 0x01000000,

        InactiveTimer = 0x02000000,

        Disabled = 0x04000000,

        Redundancy = 0x08000000,

        AudioFail = 0x10000000,

        RevisionTimer = 0x20000000,

        StateHighPriority = 0x40000000,

        // Highest Bit
        AlertSafetyZone = 0x80000000,
    }
}
