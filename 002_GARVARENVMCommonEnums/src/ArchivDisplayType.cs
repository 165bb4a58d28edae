namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ArchivDisplayType
    /// </summary>
    public enum ArchivDisplayType
    {
        /// <summary>
        /// Zero clears the display, so an uninitialised field means a cleared display.
        /// </summary>
        DisplayClear = 0,
        DisplayTypeArchiv = 1,
    }
}
