/*
 * Identifies the kind of I/O device by number, with InvalidIODevice 0 as the default. Values run
 * 1–8, then 21–27, 31–32, 41–42 and 50–51; the numbers in between have no member, and casting one
 * of them yields an unnamed value.
 */
namespace GARVAREN.VM.SysConf
{
    public enum IODeviceType
    {
        InvalidIODevice = 0,
        PhoenixFLIL24BKB = 1,
        SerialComPortLocal = 2,
        SubSystemIODevive = 3,
        AxisCameraDevice = 4,
        WagoSystem750Modbus = 5,
        Adam5000TcpModbus = 6,
        Adam6066TcpModbus = 7,
        Adam6000TcpModbus = 8,
        DlogMsebx945IO = 21,
        DlogMsmg104IO = 22,
        SecuritonCameraIODevice = 23,
        SecuritonIPCameraIODevice = 24,
        SecuritonIPIODevice = 25,
        AxisIPCameraIODevice = 26,
        AxisIPIODevice = 27,
        Intel8255DeviceIO = 31,
        MeasurementComputingDio = 32,
        InternalSystemIODevice = 41,
        NetMatrixIODevice = 42,
        ActiVideoDeviceIO = 50,
        OnvifCameraIODevice = 51
    }
}
