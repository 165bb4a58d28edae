/*
 * Three branding values, numbered 0 to 2; an unset field holds 0.
 */
namespace GARVAREN.VM.SysConf
{
    public enum Branding
    {
        GARVAREN = 0,
        Valdavia = 1,
        Custimized = 2
    }
}
