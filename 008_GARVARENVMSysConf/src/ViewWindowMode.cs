/*
 * Window display mode; NoFixedDisplay 0 is the default, FixedDisplay is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum ViewWindowMode
    {
        NoFixedDisplay = 0,
        FixedDisplay = 1
    }
}
