/*
 * Ordinal version codes: each value is the member's position, not its version number, e.g.
 * Version_5_2 is 4.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SubSystemVersion
    {
        InvalidVersion = 0,
        Version_3_0 = 1,
        Version_3_2 = 2,
        Version_4_0 = 3,
        Version_5_2 = 4,
        Version_6_0 = 5,
        Version_7_0 = 6,
        Version_8_0 = 7,
        Version_9_0 = 8,
        Version_10_0 = 9,
        Version_11_0 = 10
    }
}
