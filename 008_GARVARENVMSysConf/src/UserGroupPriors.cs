/*
 * Group priorities Low 0 to High 2; Low is the default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum UserGroupPriors
    {
        Low = 0,
        Middle = 1,
        High = 2
    }
}
