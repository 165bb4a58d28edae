/*
 * Holds the settings for one streaming-server executable, split into four groups (process,
 * Netterm, source stream, client stream), each of which fills itself with its constant defaults
 * when constructed. ExeSettings stores those groups and the file version in public fields, which
 * the XML serializer writes. Its lowercase properties are marked XmlIgnore and only forward to the
 * groups, adding the display names, categories, defaults and read-only flags that component-model
 * consumers such as a property grid read. Clone gives a copy whose groups are independent objects,
 * and IsEquals compares four of the stored values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.Diagnostics;
using ServiceManager;

namespace MultiSiteStreamingServer
{
    public class ExeSettings : GlobalizedSettings, ICloneable
    {
        /// <summary>
        /// The version property reads and writes this field directly, so a value edited there is
        /// the one the serializer writes.
        /// </summary>
        public string FileVersion = "";
        /// <summary>
        /// All four groups are created along with ExeSettings, so a new instance already holds
        /// every default. During XML deserialization, any element missing from the input keeps the
        /// value its group's constructor set.
        /// </summary>
        public Process Process = new Process();
        public Netterm Netterm = new Netterm();
        public SourceStream SourceStream = new SourceStream();
        public ClientStream ClientStream = new ClientStream();

        #region Properties

        public const string DefaultFileVersion = "";
        /// <summary>
        /// Marked ReadOnly, so consumers that honour the component-model attributes show the
        /// version but do not let users edit it.
        /// </summary>
        [GlobalizedProperty("SettingsDeviceServerCategoryVersion", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string version
        {
            get { return FileVersion; }
            set { FileVersion = value; }
        }

        [DefaultValue(Process.DefaultPriority)]
        [GlobalizedProperty("SettingsDeviceServerCategoryProcess", "SettingsDescriptionDeviceServerPriority", "SettingsNameDeviceServerPriority")]
        [ReadOnly(true)]
        [XmlIgnore]
        public System.Diagnostics.ProcessPriorityClass priority
        {
            get { return this.Process.Priority; }
            set { this.Process.Priority = value; }
        }
        /// <summary>
        /// The stored timeout is a uint but is exposed as long, so the setter has to narrow it
        /// back.
        /// </summary>
        [DefaultValue(Process.DefaultRestartServiceTimeoutSec)]
        [GlobalizedProperty("SettingsDeviceServerCategoryProcess", "SettingsDescriptionDeviceServerRestartServiceTimeoutSec", "SettingsNameDeviceServerRestartServiceTimeoutSec")]
        [ReadOnly(true)]
        [XmlIgnore]
        public long restartServiceTimeoutSec
        {
            get { return this.Process.RestartServiceTimeoutSec; }
            // The cast does not range-check. In an unchecked context, -1 is stored as 4294967295,
            // and 4294967296 is stored as 0.
            set { this.Process.RestartServiceTimeoutSec = (uint)value; }
        }

        [DefaultValue(Netterm.DefaultNetttermPort_SvcInst1)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerCategoryNetterm", "SettingsDescriptionDeviceServerLogServerPort_SvcInst1", "SettingsNameDeviceServerLogServerPort_SvcInst1")]
        [ReadOnly(true)]
        [XmlIgnore]
        public int netttermPort_SvcInst1
        {
            get { return this.Netterm.NetttermPort_SvcInst1; }
            set { this.Netterm.NetttermPort_SvcInst1 = value; }
        }
        [DefaultValue(Netterm.DefaultNetttermBasePort_SvcInst2ToN)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerCategoryNetterm", "SettingsDescriptionMultiSiteStreamingServerNetttermBasePort_SvcInst2ToN", "SettingsNameMultiSiteStreamingServerNetttermBasePort_SvcInst2ToN")]
        [ReadOnly(true)]
        [XmlIgnore]
        public int netttermBasePort_SvcInst2ToN
        {
            get { return this.Netterm.NetttermBasePort_SvcInst2ToN; }
            set { this.Netterm.NetttermBasePort_SvcInst2ToN = value; }
        }
        /// <summary>
        /// This property and the next three have no ReadOnly attribute, so they are the only
        /// editable values apart from what the class inherits. They are also exactly the four
        /// values IsEquals compares.
        /// </summary>
        [DefaultValue(Netterm.DefaultBaseLogFileSizeMB)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerCategoryNetterm", "SettingsDescriptionDeviceServerBaseLogFileSizeMB", "SettingsNameDeviceServerBaseLogFileSizeMB")]
        [XmlIgnore]
        public long baseLogFileSizeMB
        {
            get { return this.Netterm.BaseLogFileSizeMB; }
            // A value outside the uint range wraps in the same way as in restartServiceTimeoutSec.
            set { this.Netterm.BaseLogFileSizeMB = (uint)value; }
        }
        [DefaultValue(Netterm.DefaultRollingLogFileSizeMB)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerCategoryNetterm", "SettingsDescriptionDeviceServerRollingLogFileSizeMB", "SettingsNameDeviceServerRollingLogFileSizeMB")]
        [XmlIgnore]
        public long rollingLogFileSizeMB
        {
            get { return this.Netterm.RollingLogFileSizeMB; }
            set { this.Netterm.RollingLogFileSizeMB = (uint)value; }
        }

        [DefaultValue(SourceStream.DefaultVideoTimeoutIPDeviceSec)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerCategorySourceStream", "SettingsDescriptionDeviceServerVideoTimeoutIPDeviceSec", "SettingsNameDeviceServerVideoTimeoutIPDeviceSec")]
        [XmlIgnore]
        public long videoTimeoutIPDeviceSec
        {
            get { return this.SourceStream.VideoTimeoutIPDeviceSec; }
            set { this.SourceStream.VideoTimeoutIPDeviceSec = (uint)value; }
        }

        [DefaultValue(SourceStream.DefaultH264MaxGovLength)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerCategorySourceStream", "SettingsDescriptionDeviceServerH264MaxGovLength", "SettingsNameDeviceServerH264MaxGovLength")]
        [XmlIgnore]
        public long H264MaxGovLength
        {
            get { return this.SourceStream.H264MaxGovLength; }
            set { this.SourceStream.H264MaxGovLength = (uint)value; }
        }

        /// <summary>
        /// The category key here lacks the word "Category" that the other keys contain, so its
        /// lookup uses a different resource name.
        /// </summary>
        [DefaultValue(ClientStream.DefaultDelayedStreamTearDownSec)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerClientStream", "SettingsDescriptionMultiSiteStreamingServerDelayedStreamTearDownSec", "SettingsNameMultiSiteStreamingServerDelayedStreamTearDownSec")]
        [ReadOnly(true)]
        [XmlIgnore]
        public long delayedStreamTearDownSec
        {
            get { return this.ClientStream.DelayedStreamTearDownSec; }
            set { this.ClientStream.DelayedStreamTearDownSec = (uint)value; }
        }
        [DefaultValue(ClientStream.DefaultRtspSessionTimeoutSec)]
        [GlobalizedProperty("SettingsMultiSiteStreamingServerClientStream", "SettingsDescriptionMultiSiteStreamingServerRtspSessionTimeoutSec", "SettingsNameDeviceServerRtspSessionTimeoutSec")]
        [ReadOnly(true)]
        [XmlIgnore]
        public long rtspSessionTimeoutSec
        {
            get { return this.ClientStream.RtspSessionTimeoutSec; }
            set { this.ClientStream.RtspSessionTimeoutSec = (uint)value; }
        }

        #endregion

        /// <summary>
        /// Returns false at the first of four values that differ, and true only when all four
        /// match. Ports, priority, restart timeout, client-stream values and FileVersion are not
        /// compared, so settings that differ only in those count as equal. A null argument throws
        /// NullReferenceException when its Netterm is read.
        /// </summary>
        public bool IsEquals(ExeSettings settings)
        {
            if (this.Netterm.BaseLogFileSizeMB != settings.Netterm.BaseLogFileSizeMB) return false;
            if (this.Netterm.RollingLogFileSizeMB != settings.Netterm.RollingLogFileSizeMB) return false;

            if (this.SourceStream.VideoTimeoutIPDeviceSec != settings.SourceStream.VideoTimeoutIPDeviceSec) return false;
            if (this.SourceStream.H264MaxGovLength != settings.SourceStream.H264MaxGovLength) return false;

            return true;
        }

        public object Clone()
        {
            // MemberwiseClone copies the field references, so the copy would still share the four
            // group objects with this instance. The next lines replace each one with its own
            // clone, so editing the copy leaves the original untouched. FileVersion can stay
            // shared because strings are immutable.
            ExeSettings c = MemberwiseClone() as ExeSettings;
            c.Process = this.Process.Clone() as Process;
            c.Netterm = this.Netterm.Clone() as Netterm;
            c.SourceStream = this.SourceStream.Clone() as SourceStream;
            c.ClientStream = this.ClientStream.Clone() as ClientStream;
            return c;
        }

    }

    public class Process : ICloneable
    {
        /// <summary>
        /// Used both by the constructor and by the DefaultValue attribute on ExeSettings.priority,
        /// so changing it changes both the initial value and the reported default.
        /// </summary>
        public const ProcessPriorityClass DefaultPriority = ProcessPriorityClass.AboveNormal;

        public ProcessPriorityClass Priority { get; set; }

        public const uint DefaultRestartServiceTimeoutSec = 60;
        public uint RestartServiceTimeoutSec { get; set; }

        /// <summary>
        /// Sets both values from the constants, so every new instance starts at AboveNormal
        /// priority with a 60-second restart timeout.
        /// </summary>
        public Process()
        {
            Priority = DefaultPriority;
            RestartServiceTimeoutSec = DefaultRestartServiceTimeoutSec;
        }
        public object Clone()
        {
            // A shallow copy is already complete here, because both members are value types (an
            // enum and a uint). The same holds for the other group classes.
            return this.MemberwiseClone();
        }

    }

    public class Netterm : ICloneable
    {
        public int NetttermPort_SvcInst1 { get; set; }
        /// <summary>
        /// Used by the constructor and by the DefaultValue attribute on
        /// ExeSettings.netttermPort_SvcInst1. The constants below pair with their properties in the
        /// same way.
        /// </summary>
        public const int DefaultNetttermPort_SvcInst1 = 7016;

        public int NetttermBasePort_SvcInst2ToN { get; set; }
        public const int DefaultNetttermBasePort_SvcInst2ToN = 7100;

        public uint BaseLogFileSizeMB { get; set; }
        public const uint DefaultBaseLogFileSizeMB = 10;

        public uint RollingLogFileSizeMB { get; set; }
        public const uint DefaultRollingLogFileSizeMB = 5;


        /// <summary>
        /// Starts with 7016 and 7100 for the two ports, and 10 and 5 for the two log file sizes in
        /// MB.
        /// </summary>
        public Netterm()
        {
            NetttermPort_SvcInst1 = DefaultNetttermPort_SvcInst1;
            NetttermBasePort_SvcInst2ToN = DefaultNetttermBasePort_SvcInst2ToN;
            BaseLogFileSizeMB = DefaultBaseLogFileSizeMB;
            RollingLogFileSizeMB = DefaultRollingLogFileSizeMB;
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class SourceStream : ICloneable
    {
        public const uint DefaultVideoTimeoutIPDeviceSec = 4;
        public uint VideoTimeoutIPDeviceSec { get; set; }

        public const uint DefaultH264MaxGovLength = 128;
        public uint H264MaxGovLength { get; set; }

        /// <summary>
        /// Starts with a 4-second device video timeout and a GOV length limit of 128.
        /// </summary>
        public SourceStream()
        {
            VideoTimeoutIPDeviceSec = DefaultVideoTimeoutIPDeviceSec;
            H264MaxGovLength = DefaultH264MaxGovLength;
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class ClientStream : ICloneable
    {
        public const uint DefaultDelayedStreamTearDownSec = 10;
        public uint DelayedStreamTearDownSec { get; set; }

        public const uint DefaultRtspSessionTimeoutSec = 60;
        public uint RtspSessionTimeoutSec { get; set; }

        /// <summary>
        /// Starts with a 10-second delayed teardown and a 60-second RTSP session timeout.
        /// </summary>
        public ClientStream()
        {
            DelayedStreamTearDownSec = DefaultDelayedStreamTearDownSec;
            RtspSessionTimeoutSec = DefaultRtspSessionTimeoutSec;
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
