namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DongleState
    /// </summary>
    public enum DongleState
    {
        /// <summary>
        /// Numbering starts at 1, so zero is not a valid dongle state.
        /// </summary>
        PlugIn = 1,
        PlugOut = 2,
    }
}
