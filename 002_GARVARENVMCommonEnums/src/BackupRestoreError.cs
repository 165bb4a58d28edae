/*
 * Codes why a backup or restore failed; zero, spelled Unknow as it stands, is the default value.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration BackupRestoreError
    /// </summary>
    public enum BackupRestoreError
    {
        Unknow = 0,
        AlreadyRunning = 1,
        DatabaseFailed = 2,
        DatabaseFileNameNotFound = 3,
        DatabaseWrongFormat = 4,
    }
}
