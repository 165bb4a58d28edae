/*
 * Selection priorities rising from Low 0 to VeryHigh 3, without a SysAdmin level.
 */
namespace GARVAREN.VM.SysConf
{
    public enum PanTiltSelectionPrior
    {
        Low = 0,
        Middle = 1,
        High = 2,
        VeryHigh = 3
    }
}
