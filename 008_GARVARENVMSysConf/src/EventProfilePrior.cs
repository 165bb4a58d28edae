/*
 * Three priority levels, Low 0 through High 2; Low is the default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum EventProfilePrior
    {
        Low = 0,
        Middle = 1,
        High = 2
    }
}
