namespace AlarmManagementGatewaySIA
{
    /// <summary>
    /// Server streaming mode enumerated type.
    /// </summary>
    public enum StreamingMode
    {
        /// <summary>
        /// LAN mode streaming.
        /// </summary>
        LANMode = 0,

        /// <summary>
        /// High definition mode streaming.
        /// </summary>
        HDMode = 1,

        /// <summary>
        /// Wide Area Network mode streaming. Use this code instead of Internet.
        /// </summary>
        WANMode = 2
    }
}
