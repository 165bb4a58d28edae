/*
 * Terrain camera modes 0–2; Direct 0 is held when unset.
 */
namespace GARVAREN.VM.SysConf
{
    public enum ViewModeTerrain
    {
        Direct = 0,
        TopView = 1,
        LookFromBehind = 2
    }
}
