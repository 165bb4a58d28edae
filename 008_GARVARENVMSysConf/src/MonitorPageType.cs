/*
 * Numbers monitor page layouts: 0–14 without a gap, then 21–24 for the 30Inch set and 31 for
 * AlertPageCustomer1. EmptyPage is 0, the value an unset field holds.
 */
namespace GARVAREN.VM.SysConf
{
    public enum MonitorPageType
    {
        EmptyPage = 0,
        AlertPage = 1,
        ViewPage = 2,
        RecordingPage = 3,
        StatisticPage = 4,
        ControlPage = 5,
        VideoAnalysePage = 6,
        ManualDisplayPage = 7,
        AlertDisplayPage = 8,
        AlertManualDisplayPage = 9,
        SystemConfiguration = 10,
        ManualDisplayPageStackable = 11,
        ViewPageStackable = 12,
        PerformanceMonitorPage = 13,
        TimeMachinePage = 14,
        AlertPage30Inch = 21,
        ViewPage30Inch = 22,
        AdminPage30Inch = 23,
        ViewPage30InchStackable = 24,
        AlertPageCustomer1 = 31
    }
}
