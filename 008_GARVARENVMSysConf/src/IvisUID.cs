/*
 * Numbers object categories from 10 through 41 without a gap. No member lies below 10, so
 * default(IvisUID) is 0, which has no name. TimerEventProfile is the one member without the UID
 * suffix and still takes 32 in the sequence.
 */
namespace GARVAREN.VM.SysConf
{
  
    public enum IvisUID
    {
        ManagementUID = 10,
        DeviceServerUID = 11,
        VideoDeviceUID = 12,
        SubSystemUID = 13,
        IODeviceUID = 14,
        InputUID = 15,
        InputGroupUID = 16,
        OutputUID = 17,
        OutputGroupUID = 18,
        CameraUID = 19,
        CameraGroupUID = 20,
        RecordingProfileUID = 21,
        WeekPlanUID = 22,
        UserGroupUID = 23,
        UserUID = 24,
        ClientConfigUID = 25,
        ClientViewUID = 26,
        SiteplanUID = 27,
        SequenceUID = 28,
        ButtonUID = 29,
        UserMeasureUID = 30,
        MonitorUID = 31,
        TimerEventProfile = 32,
        SerialDeviceUID = 33,
        WallUID = 34,
        WallClientUID = 35,
        DoorUID = 36,
        AccessPointUID = 37,
        AreaUID = 38,
        MultiSiteStreamingServerUID = 39,
        LprListUID = 40,
        DescriptionUID = 41
    }
}
