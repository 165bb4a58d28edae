/*
 * Linked system kind; InvalidSystemType 0 is the value when unset.
 */
namespace GARVAREN.VM.SysConf
{
    public enum LinkedSystemType
    {
        InvalidSystemType = 0,
        HSystemType = 1,
        NSystemType = 2
    }
}
