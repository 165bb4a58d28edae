namespace GARVAREN.VM.AnalyticsStreamingServer
{
    using System;
    using GARVAREN.VM.SysConf;

    /// <summary>
    /// Timer server message commands enumeration
    /// In separate file in order to be included in Service and CommandServer project too.
    /// Interface must be defined for Client objects which can operate with timer server
    /// </summary>
    [Serializable]
    internal enum TimerMessageCommand
    {
        /// <summary>
        /// Zero is the default for an unset field, which reads as InvalidTimer.
        /// </summary>
        InvalidTimer = 0,

        WatchDogManagement = 1, //ManagementConnection server watchdog
        HoldRtpStream = 2,      //RTP stream start in StartRtpDelay sec
        WatchXMLConfigFile = 3, //watch changes in xml camera setting file

        /// <summary>
        /// Without explicit values these take 4, 5 and 6; putting a new member before them would
        /// renumber them.
        /// </summary>
        StartMetaData,          //StartMetaData in module are watched for real time (not with queuing).
        WatchDogSubsystem,      //Subsystem watchdog for device server export
        ReinitSubsystemConnServer,

    }


    /// <summary>
    /// Implemented by clients of the timer server, which calls TimeOut with the command the timer
    /// was registered for.
    /// </summary>
    interface ITimerTimeOut
    {
        void TimeOut(TimerMessageCommand timerMessage);
    }
}
