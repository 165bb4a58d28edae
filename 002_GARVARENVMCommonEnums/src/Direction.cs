namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration Direction
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Zero means no direction, which is the default of an unset field.
        /// </summary>
        NoDir = 0, // No direction
        DirIn = 1,
        DirOut = 2,
    }
}
