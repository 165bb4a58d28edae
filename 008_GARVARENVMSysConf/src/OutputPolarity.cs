/*
 * Output polarity: LowActive 0 is the default, HighActive is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum OutputPolarity
    {
        LowActive = 0,
        HighActive = 1
    }
}
