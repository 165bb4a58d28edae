/*
 * Shared enumerations and small structs used across the server: the camera analytics platform, an
 * address and port pair, log severity, a metadata object paired with its analysis module, metadata
 * and TCP message kinds, analysis modules and remote trigger modes.
 */
namespace GARVAREN.VM.AnalyticsStreamingServer
{
    using GARVAREN.VM.SysConf;

    public enum CameraVAModulePlatform
    {
        None = 0,
        Axis_ACAP = 1,
        Hik_HEOP = 2,
    }

    public struct IPPort
    {
        public string iPAddress;
        public int port;
    }

    internal enum LogMsgSeverity
    {
        Information = 0,
        Warning = 1,
        Error = 2,
        Critical = 3,
    }

    public struct MetaObjectEx
    {
        public object metaObj;
        public CameraFunctionModule analysisModule;
    }

    public enum MilestoneMetadataType
    {
        OnvifMetadata = 1,
        BinaryMetadata = 2,
        Onvif_And_BinaryMetadata = 3,
    }

    public enum Module
    {
        none = 0,
        ipsloitering = 1,
        ipsmotion = 2,
        ipsindoor = 3,
        ipsintrusion = 4,
        ipssabotage = 5,
    }

    public enum TCPMessageType
    {
        SVG = 1,
        MAD = 2,
    }

    public enum TriggerRemoteVMSType
    {
        /// <summary>
        /// The trigger values start at 22001 and are cast to int to compare with a setting, so
        /// changing one changes which setting value selects it.
        /// </summary>
        TCPNotification = 22001,
        MADNotification = 22002,
        MADNotification_Only_AlertObj = 22003,
        MADNotification_Only_GARVAREN = 22004,
        MAENotification = 22005,
        MAENotification_Only_AlertObj = 22006,
        MAENotification_Only_GARVAREN = 22007,
    }
}
