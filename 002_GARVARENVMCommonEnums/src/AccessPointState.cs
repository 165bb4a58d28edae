namespace GARVAREN.VM.CommonEnums
{
    using System;

    //==============================================================================
    // AccessPointState
    //==============================================================================

    /// <summary>
    /// Enumeration AccessPointState
    /// </summary>
    [Flags]
    public enum AccessPointState
    {
        /// <summary>
        /// Each member is a single bit, so a state can hold several members at once; test them with
        /// a bitwise AND, not equality.
        /// </summary>
        AccessPointEnabled = 0x0001,

        /// <summary>
        /// A value of zero is not named, so an access point with no bits set has no member name to
        /// print.
        /// </summary>
        AccessPointFailed = 0x0002,

        AccessPointRevision = 0x0004,

        AccessPointStateInactive = 0x0008,

        /// <summary>
        /// The three alert bits are separate from the enabled and failed bits, so an alert can be
        /// reported while those bits are set or clear.
        /// </summary>
        AccessPointAlertGranted = 0x0010,   // alert access point is granted
        AccessPointAlertDenied = 0x0020,   // alert access point is denied
        AccessPointAlertExternal = 0x0040,  // alert access point is authorized by an external system

        /// <summary>
        /// The timer bits sit above the plain inactive and revision bits; adding a member means
        /// taking the next free bit above the high-priority bit.
        /// </summary>
        AccessPointStateInactiveTimer = 0x0080,

        AccessPointRevisionTimer = 0x0100,

        // Highest Bit
        AccessPointStateHighPriority = 0x0200,
    }
}
