/*
 * H.264 profile selector from 0 to 3; an unset field reads Baseline.
 */
namespace GARVAREN.VM.SysConf
{
    public enum H264Profile
    {
        Baseline = 0,
        Main = 1,
        Extended = 2,
        High = 3
    }
}
