namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration BackupState
    /// </summary>
    public enum BackupState
    {
        /// <summary>
        /// A backup is expected to move from Idle through Prepare, Prepared and Running to Finished
        /// or Error.
        /// </summary>
        Idle = 0,
        Prepare = 1,
        Prepared = 2,   // Prepare OK, waiting for the BackupServer_Start command
        Running = 3,    // Preparing or Backuping
        Finished = 4,
        Error = 5,
    }
}
