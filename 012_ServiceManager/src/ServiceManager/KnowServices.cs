/*
 * Lists service names as public static strings, one field per service, and each holds the text its
 * doc comment shows. Most values are full names, but the two offsetMultiInstans fields hold
 * prefixes ending in a hyphen. The fields are not readonly, so any code can reassign them, and
 * every reader then sees the new value.
 */
using System;

namespace ServiceManager
{
    /// <summary>
    /// deviceServer is a prefix of deviceServer_x64 and of both hyphen prefixes, so a starts-with
    /// test on it matches all four. offsetMultiInstansDS is deviceServer plus a hyphen, so a name
    /// that starts with it cannot be deviceServer itself.
    /// </summary>
    public static class KnowServices
    {
        /** VMManagementService */
        public static String managementService = "VMManagementService";
        /** VMCentralManagementService */
        public static String centralManagementService = "VMCentralManagementService";
        /** VMCentralManagementService_x64 */
        public static String centralManagementService_x64 = "VMCentralManagementService_x64";
        /** VMDeviceServer */
        public static String deviceServer = "VMDeviceServer";
        /** VMDeviceServer- */
        public static String offsetMultiInstansDS = "VMDeviceServer-";

        /** VMDeviceServer_x64 */
        public static String deviceServer_x64 = "VMDeviceServer_x64";
        /** VMDeviceServer_x64- */
        public static String offsetMultiInstansDS_x64 = "VMDeviceServer_x64-";

        /** VMMultiSiteStreamingServer */
        public static String multiSiteStreamingServer = "VMMultiSiteStreamingServer";
        /** VMTracker3DService */
        public static String tracker3DService = "VMTracker3DService";
        /** VMTranscoderService */
        public static String transcoderService = "VMTranscoderService";
        /** VMDiagnosticService */
        public static String diagnosticService = "VMDiagnosticService";
        /** VMAnalyticsStreamingServer */
        public static String analyticsStreamingServer = "VMAnalyticsStreamingServer";
        /** VMJsonGatewayService */
        public static String jsonGatewayService = "VMJsonGatewayService";
        /** VMMonitoringService */
        public static String monitoringService = "VMMonitoringService";
        /** VMSOAPWebGateway */
        public static String soapWebGateway = "VMSOAPWebGateway";
        /** VMAccessControlGatewayONVIF */
        public static String accessControlGatewayONVIF = "VMAccessControlGatewayONVIF";
        /** VMLoggingService */
        public static String loggingService = "VMLoggingService";
        /** VMBackupService */
        public static String backupService = "VMBackupService";
        /** VMUpdateService */
        public static String updateService = "VMUpdateService";
        /** VMGatewayService */
        public static String gatewayService = "VMGatewayService";
        /** VMIntercomGatewayService */
        public static String intercomGatewayService = "VMIntercomGatewayService";
        /** VMTgMegaGatewayService */
        public static String tgMegaGatewayService = "VMTgMegaGatewayService";
        /** VMHostInterfaceGatewayService */
        public static String hostInterfaceGatewayService = "VMHostInterfaceGatewayService";
        /** VMAlarmManagementGatewaySIA */
        public static String alarmManagementGatewaySIA = "VMAlarmManagementGatewaySIA";
    }
}
