namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// TriggerRemoteVMSType codes by what an analytics event carries. MAD and MIP events carry the
    /// alert objects and the buffered metadata; the Recording modes (only alert objects) send one
    /// event on the first frame after the alert; the NoAlert modes carry the metadata without the
    /// alert objects. MAD goes to the analytics event service over HTTP, MIP through the VMS SDK.
    /// </summary>
    public static class VMS
    {
        public const int MAD = (int)TriggerRemoteVMSType.MADNotification;
        public const int Recording = (int)TriggerRemoteVMSType.MADNotification_Only_AlertObj;
        public const int MADNoAlert = (int)TriggerRemoteVMSType.MADNotification_Only_GARVAREN;
        public const int MIP = (int)TriggerRemoteVMSType.MAENotification;
        public const int RecordingNoAlert = (int)TriggerRemoteVMSType.MAENotification_Only_AlertObj;
        public const int MIPNoAlert = (int)TriggerRemoteVMSType.MAENotification_Only_GARVAREN;
    }
}
