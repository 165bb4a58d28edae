/*
 * Reports device server faults as bits of a 64-bit flag set, with NoError as zero; only bits 0, 1,
 * 10, 11 and 21 to 31 are named. Example: IoDeviceFailure | PtzDeviceFailure is 0x18000000. Test
 * for NoError by equality, because HasFlag(NoError) returns true for any value.
 */
namespace GARVAREN.VM.CommonEnums
{
    using System;

    /// <summary>
    /// Enumeration DeviceServerStatus
    /// </summary>
    [Flags]
    public enum DeviceServerStatus : ulong
    {
        NoError = 0x00000000,

        CommonError = 0x00000001,
        OutOfMemory = 0x0000000000000002,
        SystemConfigurationRejected = 0x00000400,
        RecordingConfigurationIncorrect = 0x00000800,

        LoggingServerFailure = 0x00200000,

        LiveRtspServerFailure = 0x00400000,
        SecureLiveRtspServerFailure = 0x00800000,
        PlaybackRtspServerFailure = 0x01000000,
        SecurePlaybackRtspServerFailure = 0x02000000,
        DetectionFailure = 0x04000000,

        IoDeviceFailure = 0x08000000,
        PtzDeviceFailure = 0x10000000,

        SerialDeviceFailure = 0x20000000,

        RecordingFailure = 0x40000000,
        PerformanceMonitorFailure = 0x80000000,
    }
}
