namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DoorMode
    /// </summary>
    public enum DoorMode
    {
        /// <summary>
        /// Each mode after Unknown matches one DoorCommand result; unlock gives Unlocked and access
        /// gives Accessed.
        /// </summary>
        Unknown = 0,
        Locked = 1,  // locked, closed
        Unlocked = 2,  // unlocked, closed
        Accessed = 3,  // accessed, open
        Blocked = 4,  // blocked
        LockedDown = 5,  // lock down, closed
        LockedOpen = 6,  // lock open, always open
        DoubleLocked = 7,  // double locked, closed
    }
}
