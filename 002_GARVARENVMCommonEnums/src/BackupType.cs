/*
 * Names the three backup kinds; AutomaticBackup is zero and therefore the default.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration BackupType
    /// </summary>
    public enum BackupType
    {
        AutomaticBackup = 0,
        ManualPrepare = 1,
        ManualBackup = 2,
    }
}
