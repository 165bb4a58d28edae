/*
 * Preset priorities rising from Low 0 to SysAdmin 4, one above VeryHigh.
 */
namespace GARVAREN.VM.SysConf
{
    public enum PanTiltPreSetPrior
    {
        Low = 0,
        Middle = 1,
        High = 2,
        VeryHigh = 3,
        SysAdmin = 4
    }
}
