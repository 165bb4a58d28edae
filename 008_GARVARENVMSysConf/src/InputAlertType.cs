/*
 * Alert category of an input; an unset field reads AlertNormal, value 0.
 */
namespace GARVAREN.VM.SysConf
{
    public enum InputAlertType
    {
        AlertNormal = 0,
        AlertSabotage = 1,
        AlertTechnic = 2
    }
}
