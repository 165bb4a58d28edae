/*
 * Output signal shapes 0–2; Static 0 is held when none is set.
 */
namespace GARVAREN.VM.SysConf
{
    public enum OutputSignalType
    {
        Static = 0,
        Impuls = 1,
        Blinking = 2
    }
}
