namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ConfigRefuseReason
    /// </summary>
    public enum ConfigRefuseReason    // Used by Management
    {
        /// <summary>
        /// Values 1 to 3 name the same backup kinds as BackupServiceError 3 to 5.
        /// </summary>
        Unknown = 0,
        AutomaticBackupRunning = 1,
        ManualPrepareRunning = 2,
        ManualBackupRunning = 3,
    }
}
