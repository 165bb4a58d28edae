/*
 * Graphic sizes 1–3 in ascending order; SizeInvalid 0 is the default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum GraphicSize
    {
        SizeInvalid = 0,
        SizeSmall = 1,
        SizeNormal = 2,
        SizeBig = 3
    }
}
