/*
 * Plain settings sections for the device server, each a class that starts at built-in defaults and
 * copies itself through ICloneable. Every constructor or field initializer copies the matching
 * Default constant into its member, so a new instance always equals the defaults until a caller
 * changes it. Drivers, SourceStream and Rtsp own nested sections and clone them one by one, so a
 * copy never shares a child object with its source. PtzDriver, IoDriver, Rtsp and MediaPacketSize
 * also derive from GlobalizedSettings and pair each public field with a lowercase wrapper property
 * that carries display attributes and is left out of XML serialization.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ServiceManager;

namespace DeviceServer
{
	/// <summary>
	/// Process priority and restart timeout; the priority type is written fully qualified because
	/// System.Diagnostics is not imported.
	/// </summary>
	public class Process : ICloneable
	{
		public const System.Diagnostics.ProcessPriorityClass DefaultPriority = System.Diagnostics.ProcessPriorityClass.AboveNormal;
		public System.Diagnostics.ProcessPriorityClass Priority { get; set; }
		public const uint DefaultRestartServiceTimeoutSec = 60;
		public uint RestartServiceTimeoutSec { get; set; }

		/// <summary>
		/// Each section constructor sets every property from its Default constant, so a
		/// parameterless construction, as an XML serializer does before filling elements, yields
		/// the default for any value it never sets.
		/// </summary>
		public Process()
		{
			this.Priority = DefaultPriority;
			this.RestartServiceTimeoutSec = DefaultRestartServiceTimeoutSec;
		}

		/// <summary>
		/// MemberwiseClone is enough here and in the other flat sections, because all members are
		/// value types or immutable strings, so the copy can be changed without touching the
		/// original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}

	/// <summary>
	/// Log server port, log file sizes in megabytes and the performance logging interval in
	/// minutes; the default 360 minutes is 6 hours.
	/// </summary>
	public class Logging : ICloneable
	{
		public const int DefaultLogServerPort = 7002;
		public int LogServerPort { get; set; }
		public const UInt32 DefaultBaseLogFileSizeMB = 10;
		public UInt32 BaseLogFileSizeMB { get; set; }
		public const UInt32 DefaultRollingLogFileSizeMB = 5;
		public UInt32 RollingLogFileSizeMB { get; set; }
		public const UInt32 DefaultPerformanceLogIntervalMinutes = 360;
		public UInt32 PerformanceLogIntervalMinutes { get; set; }

		public Logging()
		{
			LogServerPort = DefaultLogServerPort;
			BaseLogFileSizeMB = DefaultBaseLogFileSizeMB;
			RollingLogFileSizeMB = DefaultRollingLogFileSizeMB;
			PerformanceLogIntervalMinutes = DefaultPerformanceLogIntervalMinutes;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	public class Security : ICloneable
	{
		public const bool DefaultAcceptSelfSignedCertificate = true;
		public bool AcceptSelfSignedCertificate { get; set; }

		/// <summary>
		/// The protocols are held as one space-separated string; nothing in this class parses or
		/// checks it.
		/// </summary>
		public const string DefaultUseTLSProtocols = "Tls Tls11 Tls12";
		public string UseTLSProtocols {get;set;}

		public const bool DefaultDisableLogServerPort = false;
		public bool DisableLogServerPort { get; set; }
		public const bool DefaultDisableRtspServerLivePort = false;
		public bool DisableRtspServerLivePort { get; set; }
		public const bool DefaultDisableRtspServerLivePortEncrypted = false;
		public bool DisableRtspServerLivePortEncrypted { get; set; }
        public const bool DefaultDisableRtspServerPlaybackPort = false;
        public bool DisableRtspServerPlaybackPort { get; set; }
        public const bool DefaultDisableRtspServerPlaybackPortEncrypted = false;
        public bool DisableRtspServerPlaybackPortEncrypted { get; set; }

		public const string DefaultBindAddressManagement = "";
		public string BindAddressManagement { get; set; }

        public Security()
		{
			AcceptSelfSignedCertificate = DefaultAcceptSelfSignedCertificate;
			UseTLSProtocols = DefaultUseTLSProtocols;
			DisableLogServerPort = DefaultDisableLogServerPort;
			DisableRtspServerLivePort = DefaultDisableRtspServerLivePort;
			DisableRtspServerLivePortEncrypted = DefaultDisableRtspServerLivePortEncrypted;
            DisableRtspServerPlaybackPort = DefaultDisableRtspServerPlaybackPort;
            DisableRtspServerPlaybackPortEncrypted = DefaultDisableRtspServerPlaybackPortEncrypted;
			BindAddressManagement = DefaultBindAddressManagement;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	/// <summary>
	/// Management connection settings: plain and encrypted ports, login data, login timeout,
	/// certificate name and message file stack size.
	/// </summary>
	public class ManagementCommunication : ICloneable
    {
        public const bool DefaultEncrypted = false;
        public bool Encrypted { get; set; }

        public const int DefaultServerPort = 18000;
        public int ServerPort { get; set; }

        public const int DefaultServerPortEncrypted = 18020;
        public int ServerPortEncrypted { get; set; }

        public const string DefaultUserName = "admin";
        public string UserName { get; set; }

        public const string DefaultPassword = "<DEFAULT_MANAGEMENT_PASSWORD>";
        public string Password { get; set; }

        public const int DefaultLoginTimeout = 60;
        public int LoginTimeout { get; set; }

        public const string DefaultCertificateName = "VMSSLCertificate";
        public string CertificateName { get; set; }

        public const UInt32 DefaultMessageFileStackMB = 20;
        public UInt32 MessageFileStackMB { get; set; }

        public ManagementCommunication()
        {
            Encrypted = DefaultEncrypted;
            ServerPort = DefaultServerPort;
            ServerPortEncrypted = DefaultServerPortEncrypted;
            UserName = DefaultUserName;
            Password = DefaultPassword;
            CertificateName = DefaultCertificateName;
            LoginTimeout = DefaultLoginTimeout;
            MessageFileStackMB = DefaultMessageFileStackMB;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
	public class Codecs : ICloneable
    {
        public const string DefaultMjpegCompressorName = "MainConcept MJPG Video Encoder";
        public string MjpegCompressorName { get; set; }
        public const string DefaultMjpegDecompressorName = "GARVAREN MJPEG Decompressor";
        public string MjpegDecompressorName { get; set; }

        public Codecs()
        {
            MjpegCompressorName = DefaultMjpegCompressorName;
            MjpegDecompressorName = DefaultMjpegDecompressorName;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
	/// <summary>
	/// Drivers has no constructor; its two child sections come from field initializers.
	/// </summary>
	public class Drivers : ICloneable
	{
		public object Clone()
		{
			// MemberwiseClone alone would leave both copies pointing at the same PtzDriver and
			// IoDriver, so each child is cloned and put in the copy.
			Drivers connCopy = this.MemberwiseClone() as Drivers;
			connCopy.PtzDriver = this.PtzDriver.Clone() as PtzDriver;
			connCopy.IoDriver = this.IoDriver.Clone() as IoDriver;
			return connCopy;
		}

		/// <summary>
		/// Both fields start non-null; Clone dereferences them, so setting either to null makes
		/// Clone throw a NullReferenceException.
		/// </summary>
		public PtzDriver PtzDriver = new PtzDriver();
		public IoDriver IoDriver = new IoDriver();
	}
	public class SourceStream : ICloneable
	{
		public const uint DefaultVideoTimeoutIPDeviceSec = 4;
		public uint VideoTimeoutIPDeviceSec { get; set; }
		public const uint DefaultVideoTimeoutGrabberCardSec = 4;
		public uint VideoTimeoutGrabberCardSec { get; set; }

		public const bool DefaultCheckGrabberCardVideoState = true;
		public bool CheckGrabberCardVideoState { get; set; }
		public const uint DefaultH264MaxGovLength = 128;
		public uint H264MaxGovLength { get; set; }
		public const bool DefaultBoschMPEG4InterlacedVideoResolutionsEnabled = true;
		public bool BoschMPEG4InterlacedVideoResolutionsEnabled { get; set; }

		/// <summary>
		/// Nested section created per instance; Clone replaces it with a copy so edits to one
		/// SourceStream's Rtsp settings do not reach another.
		/// </summary>
		public Rtsp Rtsp = new Rtsp();

		public SourceStream()
		{
			VideoTimeoutIPDeviceSec = DefaultVideoTimeoutIPDeviceSec;
			VideoTimeoutGrabberCardSec = DefaultVideoTimeoutGrabberCardSec;
			CheckGrabberCardVideoState = DefaultCheckGrabberCardVideoState;
			H264MaxGovLength = DefaultH264MaxGovLength;
			BoschMPEG4InterlacedVideoResolutionsEnabled = DefaultBoschMPEG4InterlacedVideoResolutionsEnabled;
		}

		public object Clone()
		{
			// Shallow copy first for the value-type properties, then the Rtsp child is swapped for
			// its own deep clone.
			SourceStream connCopy = this.MemberwiseClone() as SourceStream;
			connCopy.Rtsp = this.Rtsp.Clone() as Rtsp;
			return connCopy;
		}
	}
	public class ClientStream : ICloneable
	{
		public const uint DefaultLanStreamTimeoutSec = 60;
		public uint LanStreamTimeoutSec { get; set; }
		public const uint DefaultWanStreamTimeoutSec = 60;
		public uint WanStreamTimeoutSec { get; set; }
		public const uint DefaultRtspSessionTimeoutSec = 60;
		public uint RtspSessionTimeoutSec { get; set; }
		public const int DefaultMtu = 1500;
		public Int32 Mtu { get; set; }

		public ClientStream()
		{
			LanStreamTimeoutSec = DefaultLanStreamTimeoutSec;
			WanStreamTimeoutSec = DefaultWanStreamTimeoutSec;
			RtspSessionTimeoutSec = DefaultRtspSessionTimeoutSec;
			Mtu = DefaultMtu;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	public class RecordingExport : ICloneable
	{
        public const UInt32 DefaultWriteSpeedMBPerSec = 5;
        public UInt32 WriteSpeedMBPerSec { get; set; }

        public RecordingExport()
		{
			WriteSpeedMBPerSec = DefaultWriteSpeedMBPerSec;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	public class PermanentArchive : ICloneable
	{
		/// <summary>
		/// The constant's name is Default followed by the property name, so it reads
		/// DefaultDefault.
		/// </summary>
		public const UInt32 DefaultDefaultPathWriteSpeedMBPerSec = 0;
		public UInt32 DefaultPathWriteSpeedMBPerSec { get; set; }
        public const UInt32 DefaultLocalPathWriteSpeedMBPerSec = 0;
        public UInt32 LocalPathWriteSpeedMBPerSec { get; set; }
        public const UInt32 DefaultNetworkPathWriteSpeedMBPerSec = 10;
        public UInt32 NetworkPathWriteSpeedMBPerSec { get; set; }

        public PermanentArchive()
		{
			DefaultPathWriteSpeedMBPerSec = DefaultDefaultPathWriteSpeedMBPerSec;
			LocalPathWriteSpeedMBPerSec = DefaultLocalPathWriteSpeedMBPerSec;
			NetworkPathWriteSpeedMBPerSec = DefaultNetworkPathWriteSpeedMBPerSec;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	public class SmartSearch : ICloneable
	{
		public const uint DefaultReservedDiskSizeMB = 20;
		public uint ReservedDiskSizeMB { get; set; }
		public const uint DefaultReadSpeedMBPerSec = 10;
		public uint ReadSpeedMBPerSec { get; set; }

		public SmartSearch()
		{
			ReservedDiskSizeMB = DefaultReservedDiskSizeMB;
			ReadSpeedMBPerSec = DefaultReadSpeedMBPerSec;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	/// <summary>
	/// ExpandableObjectConverter makes a property grid show this object as a node that expands into
	/// its own properties.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class PtzDriver : GlobalizedSettings, ICloneable
	{
		public const uint DefaultHttpTimeout = 4000;
		/// <summary>
		/// The public field is the value kept and serialized; the lowercase property below is only
		/// a view of it for display.
		/// </summary>
		public UInt32 HttpTimeout = DefaultHttpTimeout;
		/// <summary>
		/// XmlIgnore keeps this wrapper out of XML so the value is not written twice;
		/// ReadOnly(true) blocks editing in the grid, and DefaultValue lets the grid tell a changed
		/// value from 4000.
		/// </summary>
		[DefaultValue((long)PtzDriver.DefaultHttpTimeout), GlobalizedProperty("", "SettingsDescriptionPtzDriverHttpTimeout", "SettingsNamePtzDriverHttpTimeout"), System.ComponentModel.ReadOnly(true), XmlIgnore]
		public Int64 httpTimeout
		{
			get { return this.HttpTimeout; }
			// Int64 covers the whole UInt32 range, so the getter never loses data, but the setter
			// cast keeps only the low 32 bits when unchecked, so -1 would be stored as 4294967295.
			set { this.HttpTimeout = (UInt32)value; }
		}

		/// <summary>
		/// Returning an empty string leaves the collapsed row of the expandable node blank instead
		/// of showing the type name.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Only value-type fields, so a shallow copy is a full copy.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class IoDriver : GlobalizedSettings, ICloneable
	{
		public const uint DefaultRestartIpDeviceSearchTime = 20;
		public UInt32 RestartIpDeviceSearchTime = DefaultRestartIpDeviceSearchTime;
		/// <summary>
		/// Same wrapper pattern as PtzDriver: an Int64 read-only display view over the UInt32
		/// field, excluded from XML.
		/// </summary>
		[DefaultValue((long)IoDriver.DefaultRestartIpDeviceSearchTime), GlobalizedProperty("", "SettingsDescriptionIoDriverRestartIpDeviceSearchTime", "SettingsNameIoDriverRestartIpDeviceSearchTime"), System.ComponentModel.ReadOnly(true), XmlIgnore]
		public Int64 restartIpDeviceSearchTime
		{
			get { return this.RestartIpDeviceSearchTime; }
			set { this.RestartIpDeviceSearchTime = (UInt32)value; }
		}
		public const uint DefaultHttpTimeout = 4000;
		public UInt32 HttpTimeout = DefaultHttpTimeout;
		[DefaultValue((long)IoDriver.DefaultHttpTimeout), GlobalizedProperty("", "SettingsDescriptionIoDriverHttpTimeout", "SettingsNameIoDriverHttpTimeout"), System.ComponentModel.ReadOnly(true), XmlIgnore]
		public Int64 httpTimeout
		{
			get { return this.HttpTimeout; }
			set { this.HttpTimeout = (UInt32)value; }
		}
		/// <summary>
		/// Empty text for the collapsed grid row, as in the other expandable sections.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}

	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class Rtsp : GlobalizedSettings, ICloneable
	{
		/// <summary>
		/// The packet size object is owned by this Rtsp instance and deep-cloned in Clone.
		/// </summary>
		public MediaPacketSize MediaPacketSize = new MediaPacketSize();

		/// <summary>
		/// Unlike the other wrappers here, this one names a category, so the grid groups it under
		/// the source stream category; it has no ReadOnly attribute and is editable.
		/// </summary>
		[GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionSourceStreamRtspMediaPacketSize", "SettingsNameSourceStreamRtspMediaPacketSize"), XmlIgnore]
		public MediaPacketSize mediaPacketSize
		{
			get { return this.MediaPacketSize; }
			set { this.MediaPacketSize = value; }
		}

		public override string ToString()
		{
			return string.Empty;
		}

		public object Clone()
		{
			// The shallow copy would share MediaPacketSize, so it is replaced by its own clone.
			Rtsp connCopy = this.MemberwiseClone() as Rtsp;
			connCopy.MediaPacketSize = this.MediaPacketSize.Clone() as MediaPacketSize;
			return connCopy;
		}
	}
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class MediaPacketSize : GlobalizedSettings, ICloneable
	{
		public const int DefaultTcp = 65000;
		public Int32 Tcp = DefaultTcp;
		/// <summary>
		/// The DefaultValue here is the literal 65000, not DefaultTcp, so changing the constant
		/// also needs this attribute changed or the grid will mark the default as modified.
		/// </summary>
		[DefaultValue(65000), GlobalizedProperty("", "SettingsDescriptionMediaPacketSizeTcp", "SettingsNameMediaPacketSizeTcp"), XmlIgnore]
		public Int32 tcp
		{
			get { return this.Tcp; }
			set { this.Tcp = value; }
		}

		public const int DefaultUdp = 0;
		/// <summary>
		/// No initializer; an int field starts at 0, which matches DefaultUdp, and the same holds
		/// for Multicast below.
		/// </summary>
		public Int32 Udp;
		[DefaultValue(0), GlobalizedProperty("", "SettingsDescriptionMediaPacketSizeUdp", "SettingsNameMediaPacketSizeUdp"), XmlIgnore]
		public Int32 udp
		{
			get { return this.Udp; }
			set { this.Udp = value; }
		}
		public const int DefaultMulticast = 0;
		public Int32 Multicast;
		/// <summary>
		/// DefaultValue(0) again repeats the constant as a literal and must be kept in step with
		/// DefaultMulticast.
		/// </summary>
		[DefaultValue(0), GlobalizedProperty("", "SettingsDescriptionMediaPacketSizeMulticast", "SettingsNameMediaPacketSizeMulticast"), XmlIgnore]
		public Int32 multicast
		{
			get { return this.Multicast; }
			set { this.Multicast = value; }
		}
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// All three sizes are ints, so MemberwiseClone gives an independent copy.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
