namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DeleteError
    /// </summary>
    public enum DeleteError
    {
        /// <summary>
        /// Zero is not named, so a default DeleteError has no member name.
        /// </summary>
        DestinationDeleteError = 1,
    }
}
