/*
 * Input polarity: LowActive is 0 and so the default; HighActive is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum InputPolarity
    {
        LowActive = 0,
        HighActive = 1
    }
}
