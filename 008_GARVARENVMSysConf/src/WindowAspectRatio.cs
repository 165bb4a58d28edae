/*
 * Aspect ratios by index 0–3, not by ratio; 4:3 is the default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum WindowAspectRatio
    {
        AspectRatio4_3 = 0,
        AspectRatio5_4 = 1,
        AspectRatio16_9 = 2,
        AspectRatio16_10 = 3
    }
}
