/*
 * Serial protocols numbered 1–6 and then 10–11, with InvalidProtocol as the zero default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SerialDeviceProtocol
    {
        InvalidProtocol = 0,
        PelcoDProtocol = 1,
        FlirPelcoDProtocol = 2,
        PanasonicProtocol = 3,
        SecuritonProtocol = 4,
        FlirThermoVision3kProtocol = 5,
        Synectics = 6,
        DHD30Protocol = 10,
        IntercomProtocol = 11
    }
}
