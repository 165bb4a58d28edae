/*
 * Reports a backup or restore as started or finished, with Unknow at zero.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration BackupRestoreStatus
    /// </summary>
    public enum BackupRestoreStatus
    {
        Unknow = 0,
        BackupRestoreStarted = 1,
        BackupRestoreFinished = 2,
    }
}
