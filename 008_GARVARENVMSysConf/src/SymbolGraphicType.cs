/*
 * Graphic kinds for symbols, grouped by tens: 1–7 for camera and contact shapes, 11–25 for
 * sensors, contacts and ConnectionBreak, 31–36 for lights, openers, intercom, wiper and switch,
 * 41–42 for GPS points, 51–53 for groups, and 61, 71, 81 for door, access point and description.
 * InvalidSymbol 0 is the default, and 8–10, 26–30 and the other gaps have no member.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SymbolGraphicType
    {
        InvalidSymbol = 0,
        DetectionCamera = 1,
        ObservationCamera = 2,
        PanTiltCamera = 3,
        InputContactNO = 4,
        InputContactNC = 5,
        OuptutContact = 6,
        PanTiltDetectionCamera = 7,
        WindowContactNC = 11,
        WindowContactNO = 12,
        DoorContactNC = 13,
        DoorContactNO = 14,
        GlassBreakSensor = 15,
        SmokeSensor = 16,
        FireSensor = 17,
        IntercomSystem = 18,
        WaterSensor = 19,
        FenceSystem = 20,
        VideoFailSensor = 21,
        TechnicalSensor = 22,
        RadioactivitySensor = 23,
        PassivIrSensor = 24,
        ConnectionBreak = 25,
        Spotlight = 31,
        IRSpotlight = 32,
        DoorOpener = 33,
        Intercom = 34,
        Wiper = 35,
        CameraSwitch = 36,
        GPSPoint1 = 41,
        GPSPoint2 = 42,
        InputGroupNO = 51,
        InputGroupNC = 52,
        OuptutGroup = 53,
        DoorDevice = 61,
        AccessPoint = 71,
        Description = 81
    }
}
