/*
 * Stream profiles 0–3; DefaultMJPEG 0 is held when none is set.
 */
namespace GARVAREN.VM.SysConf
{
    public enum StreamProfile
    {
        DefaultMJPEG = 0,
        DefaultH264 = 1,
        Stream1H264 = 2,
        Stream2H264 = 3
    }
}
