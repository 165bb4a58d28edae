/*
 * Control groups numbered 1–7 and then 11–18, with InvalidControlGroup as the zero default; 8–10
 * have no member.
 */
namespace GARVAREN.VM.SysConf
{
    public enum UserControlGroupType
    {
        InvalidControlGroup = 0,
        ViewControlGroup = 1,
        RecordingControlGroup = 2,
        StatisticControlGroup = 3,
        VideoAnalyseControlGroup = 4,
        ManualDisplayControlGroup = 5,
        SystemConfigControlGroup = 6,
        AdminControlGroup = 7,
        CameraResourcenControlGroup = 11,
        IOResourcenControlGroup = 12,
        ViewPlanResourceControlGroup = 13,
        CameraIOPlanViewResourcenControlGroup = 14,
        ManagementServerResourcenControlGroup = 15,
        VideoClipsControlGroup = 16,
        UserButtonsControlGroup = 17,
        AccessControlControlGroup = 18
    }
}
