namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ClientType
    /// </summary>
    public enum ClientType
    {
        /// <summary>
        /// Zero is the default, so an unset client type reads as Unknow.
        /// </summary>
        Unknow = 0,
        Client = 1,             // /garvaren/vms/client
        Subsystem = 2,          // /garvaren/vms/??? any subsystem
        Transcoder = 3,         // /garvaren/vms/transcoder
        Tracker3D = 4,          // /garvaren/vms/tracker3D
        CentralClient = 5,      // /garvaren/vms/clientcentral
        CentralSubsystem = 6,   // /garvaren/vms/???
        Json = 7,               // /garvaren/vms/json
        AnalyticsStreaming = 8, // /garvaren/vms/analyticsstreaming
    }
}
