/*
 * Four VA module choices, numbered 0 to 3; zero is Notused.
 */
namespace GARVAREN.VM.SysConf
{
    public enum CameraVAModule
    {

        Notused = 0,
        HikAnpr = 1,
        SoapTcpAnpr = 2,
        HostTcpAnpr = 3

    }
}
