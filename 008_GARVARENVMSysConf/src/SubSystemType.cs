/*
 * Subsystem kinds 0–10 without a gap; InvalidSubSystem 0 is the value of an unset field.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SubSystemType
    {
        InvalidSubSystem = 0,
        SecuritonSlsPro = 1,
        GenericUDPSubSystem = 2,
        CrossmatchSubsystem = 3,
        First3DScannerSubsystem = 4,
        SecuritonCMSSoapTcp = 5,
        DiagnosticsService = 6,
        GenericTcpSubSystem = 7,
        GlobalTcpSubSystem = 8,
        HostTcpSubSystem = 9,
        GlobalHttpSubSystem = 10
    }
}
