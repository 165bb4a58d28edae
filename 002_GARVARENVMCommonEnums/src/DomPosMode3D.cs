namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DomPosMode3D
    /// </summary>
    public enum DomPosMode3D
    {
        /// <summary>
        /// Zero is Manuel, the default mode.
        /// </summary>
        Manuel = 0,
        FirstPoint = 1,
        NextPoint = 2,
    }
}
