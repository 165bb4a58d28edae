/*
 * Stop rule: StopRecordWithQuit 0 is the default, StopRecordAfterTime is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum RecordingStopMode
    {
        StopRecordWithQuit = 0,
        StopRecordAfterTime = 1
    }
}
