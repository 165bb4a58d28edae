/*
 * Gives a door fault state, where zero means Unknown, not fault-free.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DoorFaultState
    /// </summary>
    public enum DoorFaultState
    {
        Unknown = 0,
        NotInFault = 1,
        FaultDetected = 2,
    }
}
