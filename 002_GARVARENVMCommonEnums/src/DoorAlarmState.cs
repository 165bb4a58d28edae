/*
 * Holds one door alarm condition, with Normal at zero as the default.
 */
namespace GARVAREN.VM.CommonEnums
{
    public enum DoorAlarmState
    {
        Normal = 0,
        DoorForcedOpen = 1,
        DoorOpenTooLong = 2,
    }
}
