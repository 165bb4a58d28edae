/*
 * User group kinds 1–13 without a gap; InvalidGroup takes 0, the default for an unset field.
 */
namespace GARVAREN.VM.SysConf
{
    public enum UserGroupTypes
    {
        InvalidGroup = 0,
        Admin = 1,
        User = 2,
        LimUser = 3,
        SelUser = 4,
        Tracker3D = 5,
        Transcoder = 6,
        CentralManagement = 7,
        MobileClient = 8,
        WebClient = 9,
        AnalyticsStreamingServer = 10,
        JsonGatewayService = 11,
        MSMClientUser = 12,
        Soap = 13
    }
}
