namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration AlertQuitType
    /// </summary>
    public enum AlertQuitType
    {
        /// <summary>
        /// Zero is the default, so an unset quit type reads as Default.
        /// </summary>
        Default = 0,
        AutoQuit = 1,
        AutoQuitTimer = 2, // used by deviceServer
    }
}
