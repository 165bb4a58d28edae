/*
 * Two modes; RecordingPriority 0 is what an unset field holds.
 */
namespace GARVAREN.VM.SysConf
{
    public enum RecordingProfileMode
    {
        RecordingPriority = 0,
        MemoryPriorityAge = 1
    }
}
