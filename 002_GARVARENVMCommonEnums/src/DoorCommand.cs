namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DoorCommand
    /// </summary>
    public enum DoorCommand
    {
        /// <summary>
        /// Zero is Invalid, so a default command does nothing.
        /// </summary>
        Invalid = 0,
        AccessDoor = 1,     // accessed access point, window closed
        LockDoor = 2,       // locked door
        UnlockDoor = 3,     // unlocked door
        BlockDoor = 4,      // blocked door
        /// <summary>
        /// The lock-down and lock-open commands come in set/release pairs: 5 and 6, then 7 and 8.
        /// </summary>
        LockDownDoor = 5,   // lock down
        LockDownReleaseDoor = 6,  // lock down release
        LockOpenDoor = 7,   // lock open door
        LockOpenReleaseDoor = 8,  // lock open release
        DoubleLockDoor = 9,  // double locked door
    }
}
