/*
 * Gives a door tamper state; zero is Unknown rather than NotInTamper.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DoorTamperState
    /// </summary>
    public enum DoorTamperState
    {
        Unknown = 0,
        NotInTamper = 1,
        TamperDetected = 2,
    }
}
