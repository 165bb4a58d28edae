/*
 * Security level: Standard 0 is the default, HighSecurity is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SecurityMode
    {
        Standard = 0,
        HighSecurity = 1
    }
}
