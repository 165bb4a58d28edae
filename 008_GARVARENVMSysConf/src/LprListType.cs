/*
 * List kinds are numbered from 1, so the default value 0 has no name.
 */
namespace GARVAREN.VM.SysConf
{
    public enum LprListType
    {
        Blacklist = 1,
        Whitelist = 2
    }
}
