/*
 * Codes backup service results from 0 to 12; NoError at zero makes the default value mean success.
 * Values 3 to 5 name the three BackupType kinds, but with other numbers, so map between them by
 * name.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration BackupServiceError
    /// </summary>
    public enum BackupServiceError
    {
        NoError = 0,
        NoCommunication = 1,
        TimeOut = 2,
        AutomaticBackupRunning = 3,
        ManualPrepareRunning = 4,
        ManualBackupRunning = 5,
        PrepareBackupError = 6,
        StartBackupError = 7,
        DestinationWriteError = 8,
        DestinationFailed = 9,
        NoActive = 10,
        NotAllowed = 11,
        DestinationReadError = 12,
    }
}
