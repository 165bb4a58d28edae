/*
 * SendServiceMailSMS 3 equals SendServiceMail 1 plus SendServiceSMS 2; NoServiceAction is 0.
 */
namespace GARVAREN.VM.SysConf
{
    public enum ServiceActions
    {
        NoServiceAction = 0,
        SendServiceMail = 1,
        SendServiceSMS = 2,
        SendServiceMailSMS = 3
    }
}
