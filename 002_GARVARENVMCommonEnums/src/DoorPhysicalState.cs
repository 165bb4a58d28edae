/*
 * Gives a door's physical state; zero is Unknown, then open, closed and fault.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DoorPhysicalState
    /// </summary>
    public enum DoorPhysicalState
    {
        Unknown = 0,
        Open = 1,
        Closed = 2,
        Fault = 3,
    }
}
