/*
 * Path kinds 0–3; None is 0, while Default is 1, not zero.
 */
namespace GARVAREN.VM.SysConf
{
    public enum PathType
    {
        None = 0,
        Default = 1,
        LocalPath = 2,
        NetworkPath = 3
    }
}
