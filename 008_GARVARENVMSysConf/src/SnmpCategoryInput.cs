/*
 * Categorises SNMP inputs from 0 to 21 without a gap, Normal being 0 and so the default. Because
 * the values are consecutive, a category appended at the end takes 22 and leaves existing numbers
 * unchanged.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SnmpCategoryInput
    {
        Normal = 0,
        DataBaseError = 1,
        LizenceError = 2,
        VideoLost = 3,
        DeviceServerConnection = 4,
        SubsystemConnection = 5,
        ClientConnection = 6,
        MSMConnection = 7,
        TranscoderConnection = 8,
        Tracker3DConnection = 9,
        MobileClientConnection = 10,
        WebClientConnection = 11,
        JsonGatewayConnection = 12,
        IODeviceConnection = 13,
        AnalyticsStreamingServerConnection = 14,
        MultiSiteStreamingServerConnection = 15,
        SubmanagementConnection = 16,
        MonitoringConnection = 17,
        MonitoringWarning = 18,
        MonitoringError = 19,
        BackupServiceError = 20,
        CertificateError = 21
    }
}
