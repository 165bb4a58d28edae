namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Ausgabe der Backupstrategie
    /// </summary>
    public enum BackupStrategy
    {

        /// <summary>
        /// Zero is the default, so backups run one after another unless a different strategy is
        /// set.
        /// </summary>
        OneAfterAnother = 0,

        AllAtSameTime = 1

    }
}
