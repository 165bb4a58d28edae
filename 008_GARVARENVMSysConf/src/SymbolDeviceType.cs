/*
 * Device kinds a symbol can stand for, 0–10 consecutively, with InvalidDevice as the zero default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SymbolDeviceType
    {
        InvalidDevice = 0,
        CameraDevice = 1,
        InputDevice = 2,
        OutputDevice = 3,
        GPSPoint = 4,
        UserButton = 5,
        InputGroup = 6,
        OutputGroup = 7,
        DoorDevice = 8,
        AccessPoint = 9,
        Description = 10
    }
}
