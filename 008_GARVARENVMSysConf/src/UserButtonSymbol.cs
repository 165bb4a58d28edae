/*
 * Button icon kinds 1–8, with Invalid as the zero default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum UserButtonSymbol
    {
        Invalid = 0,
        Door = 1,
        Gate = 2,
        Light = 3,
        OnOffSwitch = 4,
        PushButton = 5,
        Generic = 6,
        Microphone = 7,
        AlarmButton = 8
    }
}
