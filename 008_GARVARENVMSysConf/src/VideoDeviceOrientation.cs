/*
 * Mounting orientation; undef 0 is the default, then wall, ceiling and desk.
 */
namespace GARVAREN.VM.SysConf
{
    public enum VideoDeviceOrientation
    {
        undef = 0,
        wall = 1,
        ceiling = 2,
        desk = 3
    }
}
