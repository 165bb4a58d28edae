/*
 * Holds the device server's configuration as an object that XmlSerializer reads and writes under
 * the DeviceServerSettings root, and exposes it for editing through annotated properties. The data
 * lives in public fields grouped into sections such as Logging, Security and
 * ManagementCommunication. Each lower-case property is marked XmlIgnore and only forwards to a
 * section field, adding a localized category, description and name plus component-model hints such
 * as ReadOnly, DefaultValue and a TypeConverter. The password property stores an encrypted value
 * and records a password check that IsEquals reports later. IsEquals compares part of the data
 * against another instance, and Clone gives each copy its own sections.
 */
using System;
using System.Diagnostics;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms.Design;

//==================================================================================================

namespace DeviceServer
{
    /// <summary>
    /// Every persisted value is a public field, either directly or inside a section object, because
    /// XmlSerializer writes public fields. The lower-case wrapper properties are all XmlIgnore, so
    /// each value appears once in the XML, under its section, and never again through its wrapper.
    /// </summary>
    [XmlRoot("DeviceServerSettings")]
    public class Settings : ServiceManager.GlobalizedSettings, ICloneable
    {
        /// <summary>
        /// Serialized as a plain field; the read-only version property below only shows it.
        /// </summary>
        public String FileVersion = "";

        /// <summary>
        /// Same literal as the XmlRoot attribute on the class; change both together or the name
        /// seen by other code will not match the element actually written.
        /// </summary>
        public const string XmlRootName = "DeviceServerSettings";

        //Значения для инициализации
        public const string DefaultFileVersion = "";
        /// <summary>
        /// Each constant serves as both a field initializer and a DefaultValue argument, so a new
        /// instance and the editor's notion of "default" start from one number.
        /// </summary>
        public const uint DefaultDeviceServerInstanceNumber = 1;
        public const uint DefaultDeviceServerUID = 1100001;

        /// <summary>
        /// Display-only view of FileVersion: ReadOnly blocks editing in the grid, but the setter
        /// still writes through for code that calls it.
        /// </summary>
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public string version { get { return FileVersion; } set { FileVersion = value; } }

        /// <summary>
        /// No DefaultValue sits on the field itself, so XmlSerializer writes this number even when
        /// it is still 1.
        /// </summary>
        public uint DeviceServerInstanceNumber = DefaultDeviceServerInstanceNumber;
        /// <summary>
        /// Exposed as long, which holds every uint value. The setter casts back with (uint), which
        /// in C#'s default unchecked context keeps only the low 32 bits: -1 becomes 4294967295 and
        /// 4294967296 becomes 0. Every uint-backed wrapper below uses the same cast.
        /// </summary>
        [DefaultValue(DefaultDeviceServerInstanceNumber)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategory", "SettingsDescriptionDeviceServerInstanceNumber", "SettingsNameDeviceServerInstanceNumber")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long deviceServerInstanceNumber { get { return DeviceServerInstanceNumber; } set { DeviceServerInstanceNumber = (uint) value; } }

        public uint DeviceServerUID = DefaultDeviceServerUID;
        [DefaultValue(DefaultDeviceServerUID)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategory", "SettingsDescriptionDeviceServerUID", "SettingsNameDeviceServerUID")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long deviceServerUID { get { return DeviceServerUID; } set { DeviceServerUID = (uint) value; } }

        /// <summary>
        /// Process here is the section type with Priority and RestartServiceTimeoutSec;
        /// System.Diagnostics.Process has neither member. System.Diagnostics only supplies
        /// ProcessPriorityClass.
        /// </summary>
        public Process Process = new Process();
        /// <summary>
        /// Read-only in the grid; the enum value passes straight through to the section with no
        /// conversion.
        /// </summary>
        [DefaultValue(ProcessPriorityClass.AboveNormal)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryProcess", "SettingsDescriptionDeviceServerPriority", "SettingsNameDeviceServerPriority")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public ProcessPriorityClass priority { get { return Process.Priority; } set { Process.Priority = value; } }
        /// <summary>
        /// The L suffix makes the default a boxed long, matching the property type. The component
        /// model compares the current value to the default with Equals, and a boxed int 60 is not
        /// equal to a boxed long 60.
        /// </summary>
        [DefaultValue(60L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryProcess", "SettingsDescriptionDeviceServerRestartServiceTimeoutSec", "SettingsNameDeviceServerRestartServiceTimeoutSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long restartServiceTimeoutSec { get { return Process.RestartServiceTimeoutSec; } set { Process.RestartServiceTimeoutSec = (uint) value; } }


        /// <summary>
        /// Logging section; of its wrappers, only the log server port is marked read-only.
        /// </summary>
        public Logging Logging = new Logging();
        /// <summary>
        /// Plain int with no cast, so every int value reaches Logging.LogServerPort unchanged.
        /// </summary>
        [DefaultValue(7002)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryLogging", "SettingsDescriptionDeviceServerLogServerPort", "SettingsNameDeviceServerLogServerPort")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public int logServerPort { get { return Logging.LogServerPort; } set { Logging.LogServerPort = value; } }
        /// <summary>
        /// This wrapper and the next two have no ReadOnly attribute, so they are editable in the
        /// grid. Each is also compared in IsEquals.
        /// </summary>
        [DefaultValue(10L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryLogging", "SettingsDescriptionDeviceServerBaseLogFileSizeMB", "SettingsNameDeviceServerBaseLogFileSizeMB")]
        [XmlIgnore()]
        public long baseLogFileSizeMB { get { return Logging.BaseLogFileSizeMB; } set { Logging.BaseLogFileSizeMB = (uint) value; } }
        [DefaultValue(5L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryLogging", "SettingsDescriptionDeviceServerRollingLogFileSizeMB", "SettingsNameDeviceServerRollingLogFileSizeMB")]
        [XmlIgnore()]
        public long rollingLogFileSizeMB { get { return Logging.RollingLogFileSizeMB; } set { Logging.RollingLogFileSizeMB = (uint) value; } }
        [DefaultValue(360L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryLogging", "SettingsDescriptionDeviceServerPerformanceLogIntervalMinutes", "SettingsNameDeviceServerPerformanceLogIntervalMinutes")]
        [XmlIgnore()]
        public long performanceLogIntervalMinutes { get { return Logging.PerformanceLogIntervalMinutes; } set { Logging.PerformanceLogIntervalMinutes = (uint) value; } }

        /// <summary>
        /// Security section. IsEquals compares every one of its seven values exposed below.
        /// </summary>
        public Security Security = new Security();
        [DefaultValue(true)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionAcceptSelfSignedCertificate", "SettingsNameAcceptSelfSignedCertificate")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool acceptSelfSignedCertificate { get { return Security.AcceptSelfSignedCertificate; } set { Security.AcceptSelfSignedCertificate = value; } }
        /// <summary>
        /// Held as a single space-separated string of protocol names. Display and editing go
        /// through ServiceManager.TLSProtocolsConverter, and IsEquals compares the whole string, so
        /// a different order counts as a change.
        /// </summary>
        [DefaultValue("Tls Tls11 Tls12")]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerUseTLSProtocols", "SettingsNameDeviceServerUseTLSProtocols")]
        [TypeConverter(typeof(ServiceManager.TLSProtocolsConverter))]
        [XmlIgnore()]
        public string useTLSProtocols { get { return Security.UseTLSProtocols; } set { Security.UseTLSProtocols = value; } }
        /// <summary>
        /// This flag and the four after it are independent booleans shown through
        /// ServiceManager.BoolConverter. Each is compared one by one in IsEquals.
        /// </summary>
        [DefaultValue(false)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerDisableLogServerPort", "SettingsNameDeviceServerDisableLogServerPort")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool disableLogServerPort { get { return Security.DisableLogServerPort; } set { Security.DisableLogServerPort = value; } }
        [DefaultValue(false)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerDisableRtspServerLivePort", "SettingsNameDeviceServerDisableRtspServerLivePort")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool disableRtspServerLivePort { get { return Security.DisableRtspServerLivePort; } set { Security.DisableRtspServerLivePort = value; } }
        [DefaultValue(false)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerDisableRtspServerLivePortEncrypted", "SettingsNameDeviceServerDisableRtspServerLivePortEncrypted")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool disableRtspServerLivePortEncrypted { get { return Security.DisableRtspServerLivePortEncrypted; } set { Security.DisableRtspServerLivePortEncrypted = value; } }
        [DefaultValue(false)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerDisableRtspServerPlaybackPort", "SettingsNameDeviceServerDisableRtspServerPlaybackPort")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool disableRtspServerPlaybackPort { get { return Security.DisableRtspServerPlaybackPort; } set { Security.DisableRtspServerPlaybackPort = value; } }
        [DefaultValue(false)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerDisableRtspServerPlaybackPortEncrypted", "SettingsNameDeviceServerDisableRtspServerPlaybackPortEncrypted")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool disableRtspServerPlaybackPortEncrypted { get { return Security.DisableRtspServerPlaybackPortEncrypted; } set { Security.DisableRtspServerPlaybackPortEncrypted = value; } }
        /// <summary>
        /// Defaults to empty. IsEquals accepts a change to empty without checking it, but a
        /// non-empty new value must pass ServiceManager.ServicesSettings.CheckValidIpOrDns.
        /// </summary>
        [DefaultValue("")]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySecurity", "SettingsDescriptionDeviceServerBindAddressManagement", "SettingsNameBindAddressManagement")]
        [XmlIgnore()]
        public string bindAddressManagement { get { return Security.BindAddressManagement; } set { Security.BindAddressManagement = value; } }


        /// <summary>
        /// Management connection section: encryption flag, the two ports, credentials, login
        /// timeout, certificate name and message stack size. IsEquals compares all eight.
        /// </summary>
        public ManagementCommunication ManagementCommunication = new ManagementCommunication();
        [DefaultValue(false)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerEncrypted", "SettingsNameDeviceServerEncrypted")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool encrypted { get { return ManagementCommunication.Encrypted; } set { ManagementCommunication.Encrypted = value; } }
        /// <summary>
        /// Two separate ports, one for each value of encrypted. Both are stored and compared
        /// regardless of which one the flag selects.
        /// </summary>
        [DefaultValue(18000)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerServerPort", "SettingsNameDeviceServerServerPort")]
        [XmlIgnore()]
        public int serverPort { get { return ManagementCommunication.ServerPort; } set { ManagementCommunication.ServerPort = value; } }
        [DefaultValue(18020)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerServerPortEncrypted", "SettingsNameDeviceServerServerPortEncrypted")]
        [XmlIgnore()]
        public int serverPortEncrypted { get { return ManagementCommunication.ServerPortEncrypted; } set { ManagementCommunication.ServerPortEncrypted = value; } }
        /// <summary>
        /// The password setter checks a new password against the user name held at that moment, so
        /// setting the user name after the password does not re-run that check.
        /// </summary>
        [DefaultValue("admin")]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerServerUserName", "SettingsNameDeviceServerServerUserName")]
        [XmlIgnore()]
        public string userName { get { return ManagementCommunication.UserName; } set { ManagementCommunication.UserName = value; } }

        /// <summary>
        /// PasswordPropertyText makes the grid mask the text. Only the encrypted value reaches the
        /// section, and from there the XML.
        /// </summary>
        [DefaultValue(ManagementCommunication.DefaultPassword)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerServerPassword", "SettingsNameDeviceServerServerPassword")]
        [PasswordPropertyText(true)]
        [XmlIgnore()]
        public string password
        {
            get
            {
                // Never returns the stored value. A stored password yields the fixed
                // ServicesSettings.passwordShort text, so the grid shows that something is set,
                // and a null or empty one yields "".
                if( !String.IsNullOrEmpty( ManagementCommunication.Password ) )
                    return ServiceManager.ServicesSettings.passwordShort;
                else
                    return "";
            }

            // The new value is stored even when the check fails; the failure waits in
            // passwordError until IsEquals reports it.
            set
            {
                // Replaces the previous result, so only the most recent password entry counts.
                passwordError = ServiceManager.PaswordError.CheckPassword( ManagementCommunication.UserName, value );
                // Encrypts before storing, so the section and IsEquals only ever see encrypted
                // text.
                ManagementCommunication.Password = ServiceManager.AES.EncrypMgmCommunicatPassword( value );
            }
        }

        /// <summary>
        /// Plain int, unlike the uint-backed wrappers, so its DefaultValue is written without the L
        /// suffix.
        /// </summary>
        [DefaultValue(60)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerServerLoginTimeout", "SettingsNameDeviceServerServerLoginTimeout")]
        [XmlIgnore()]
        public int loginTimeout { get { return ManagementCommunication.LoginTimeout; } set { ManagementCommunication.LoginTimeout = value; } }

        [DefaultValue("VMSSLCertificate")]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionCertificateName", "SettingsNameCertificateName")]
        [XmlIgnore()]
        public string certificateName { get { return ManagementCommunication.CertificateName; } set { ManagementCommunication.CertificateName = value; } }
        /// <summary>
        /// The last ManagementCommunication value that IsEquals compares.
        /// </summary>
        [DefaultValue(20L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryManagementCommunication", "SettingsDescriptionDeviceServerMessageFileStackMB", "SettingsNameDeviceServerMessageFileStackMB")]
        [XmlIgnore()]
        public long messageFileStackMB { get { return ManagementCommunication.MessageFileStackMB; } set { ManagementCommunication.MessageFileStackMB = (uint) value; } }


        /// <summary>
        /// Both codec names are read-only in the grid and shown through
        /// ServiceManager.AutoStringConverter. IsEquals does not compare them.
        /// </summary>
        public Codecs Codecs = new Codecs();
        [DefaultValue("MainConcept MJPG Video Encoder")]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryCodec", "SettingsDescriptionDeviceServerMjpegCompressorName", "SettingsNameDeviceServerMjpegCompressorName")]
        [ReadOnly(true)]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore()]
        public string mjpegCompressorName { get { return Codecs.MjpegCompressorName; } set { Codecs.MjpegCompressorName = value; } }
        [DefaultValue("GARVAREN MJPEG Decompressor")]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryCodec", "SettingsDescriptionDeviceServerMjpegDecompressorName", "SettingsNameDeviceServerMjpegDecompressorName")]
        [ReadOnly(true)]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore()]
        public string mjpegDecompressorName { get { return Codecs.MjpegDecompressorName; } set { Codecs.MjpegDecompressorName = value; } }

        /// <summary>
        /// The two driver wrappers expose whole objects and carry no DefaultValue. A set replaces
        /// the object held by Drivers instead of editing it in place.
        /// </summary>
        public Drivers Drivers = new Drivers();
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryDrivers", "SettingsDescriptionDriversPtzDriver", "SettingsNameDriversPtzDriver")]
        [XmlIgnore()]
        public PtzDriver driversPtzDriver { get { return Drivers.PtzDriver; } set { Drivers.PtzDriver = value; } }
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryDrivers", "SettingsDescriptionDriversIoDriver", "SettingsNameDriversIoDriver")]
        [XmlIgnore()]
        public IoDriver driversIoDriver { get { return Drivers.IoDriver; } set { Drivers.IoDriver = value; } }


        /// <summary>
        /// Source stream section. Of its values, IsEquals compares only the IP device timeout and
        /// the three RTSP media packet sizes.
        /// </summary>
        public SourceStream SourceStream = new SourceStream();
        [DefaultValue(4L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionDeviceServerVideoTimeoutIPDeviceSec", "SettingsNameDeviceServerVideoTimeoutIPDeviceSec")]
        [XmlIgnore()]
        public long videoTimeoutIPDeviceSec { get { return SourceStream.VideoTimeoutIPDeviceSec; } set { SourceStream.VideoTimeoutIPDeviceSec = (uint) value; } }
        /// <summary>
        /// Read-only, like the rest of this section apart from the IP device timeout and the rtsp
        /// object.
        /// </summary>
        [DefaultValue(4L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionDeviceServerVideoTimeoutGrabberCardSec", "SettingsNameDeviceServerVideoTimeoutGrabberCardSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long videoTimeoutGrabberCardSec { get { return SourceStream.VideoTimeoutGrabberCardSec; } set { SourceStream.VideoTimeoutGrabberCardSec = (uint) value; } }
        [DefaultValue(true)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionDeviceServerCheckGrabberCardVideoState", "SettingsNameDeviceServerCheckGrabberCardVideoState")]
        [ReadOnly(true)]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool checkGrabberCardVideoState { get { return SourceStream.CheckGrabberCardVideoState; } set { SourceStream.CheckGrabberCardVideoState = value; } }
        [DefaultValue(128L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionDeviceServerH264MaxGovLength", "SettingsNameDeviceServerH264MaxGovLength")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long h264MaxGovLength { get { return SourceStream.H264MaxGovLength; } set { SourceStream.H264MaxGovLength = (uint) value; } }
        [DefaultValue(true)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionDeviceServerBoschMPEG4InterlacedVideoResolutionsEnabled", "SettingsNameDeviceServerBoschMPEG4InterlacedVideoResolutionsEnabled")]
        [ReadOnly(true)]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore()]
        public bool boschMPEG4InterlacedVideoResolutionsEnabled { get { return SourceStream.BoschMPEG4InterlacedVideoResolutionsEnabled; } set { SourceStream.BoschMPEG4InterlacedVideoResolutionsEnabled = value; } }
        /// <summary>
        /// Returns the live Rtsp object, so edits made through it change SourceStream directly;
        /// assigning replaces it.
        /// </summary>
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySourceStream", "SettingsDescriptionSourceStreamRtsp", "SettingsNameSourceStreamRtsp")]
        [XmlIgnore()]
        public Rtsp rtsp { get { return SourceStream.Rtsp; } set { SourceStream.Rtsp = value; } }

        /// <summary>
        /// Client stream section: three read-only uint timeouts and an int MTU, none of them
        /// compared in IsEquals.
        /// </summary>
        public ClientStream ClientStream = new ClientStream();
        [DefaultValue(60L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryClientStream", "SettingsDescriptionDeviceServerLanStreamTimeoutSec", "SettingsNameDeviceServerLanStreamTimeoutSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long lanStreamTimeoutSec { get { return ClientStream.LanStreamTimeoutSec; } set { ClientStream.LanStreamTimeoutSec = (uint) value; } }
        [DefaultValue(60L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryClientStream", "SettingsDescriptionDeviceServerWanStreamTimeoutSec", "SettingsNameDeviceServerWanStreamTimeoutSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long wanStreamTimeoutSec { get { return ClientStream.WanStreamTimeoutSec; } set { ClientStream.WanStreamTimeoutSec = (uint) value; } }
        [DefaultValue(60L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryClientStream", "SettingsDescriptionDeviceServerRtspSessionTimeoutSec", "SettingsNameDeviceServerRtspSessionTimeoutSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long rtspSessionTimeoutSec { get { return ClientStream.RtspSessionTimeoutSec; } set { ClientStream.RtspSessionTimeoutSec = (uint)value; } }
        /// <summary>
        /// Plain int with no cast, so its DefaultValue is an int literal.
        /// </summary>
        [DefaultValue(1500)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryClientStream", "SettingsDescriptionDeviceServerMtu", "SettingsNameDeviceServerMtu")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public int mtu { get { return ClientStream.Mtu; } set { ClientStream.Mtu = value; } }

        /// <summary>
        /// Single read-only value, not compared in IsEquals.
        /// </summary>
        public RecordingExport RecordingExport = new RecordingExport();
        [DefaultValue(5L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryRecordingExport", "SettingsDescriptionDeviceServerWriteSpeedMBPerSec", "SettingsNameDeviceServerWriteSpeedMBPerSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long writeSpeedMBPerSec { get { return RecordingExport.WriteSpeedMBPerSec; } set { RecordingExport.WriteSpeedMBPerSec = (uint) value; } }

        /// <summary>
        /// Three read-only write-speed limits; IsEquals does not compare them.
        /// </summary>
        public PermanentArchive PermanentArchive = new PermanentArchive();
        /// <summary>
        /// Defaults to 0 here and for the local path, but to 10 for the network path.
        /// </summary>
        [DefaultValue(0L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryPermanentArchive", "SettingsDescriptionDeviceServerDefaultPathWriteSpeedMBPerSec", "SettingsNameDeviceServerDefaultPathWriteSpeedMBPerSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long defaultPathWriteSpeedMBPerSec { get { return PermanentArchive.DefaultPathWriteSpeedMBPerSec; } set { PermanentArchive.DefaultPathWriteSpeedMBPerSec = (uint) value; } }
        [DefaultValue(0L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryPermanentArchive", "SettingsDescriptionDeviceServerLocalPathWriteSpeedMBPerSec", "SettingsNameDeviceServerLocalPathWriteSpeedMBPerSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long localPathWriteSpeedMBPerSec { get { return PermanentArchive.LocalPathWriteSpeedMBPerSec; } set { PermanentArchive.LocalPathWriteSpeedMBPerSec = (uint) value; } }
        [DefaultValue(10L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategoryPermanentArchive", "SettingsDescriptionDeviceServerNetworkPathWriteSpeedMBPerSec", "SettingsNameDeviceServerNetworkPathWriteSpeedMBPerSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long networkPathWriteSpeedMBPerSec { get { return PermanentArchive.NetworkPathWriteSpeedMBPerSec; } set { PermanentArchive.NetworkPathWriteSpeedMBPerSec = (uint) value; } }


        /// <summary>
        /// Read-only disk reserve and read speed, neither compared in IsEquals.
        /// </summary>
        public SmartSearch SmartSearch = new SmartSearch();
        [DefaultValue(20L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySmartSearch", "SettingsDescriptionDeviceServerReservedDiskSizeMB", "SettingsNameDeviceServerReservedDiskSizeMB")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long reservedDiskSizeMB { get { return SmartSearch.ReservedDiskSizeMB; } set { SmartSearch.ReservedDiskSizeMB = (uint)value; } }
        [DefaultValue(10L)]
        [ServiceManager.GlobalizedProperty("SettingsDeviceServerCategorySmartSearch", "SettingsDescriptionDeviceServerReadSpeedMBPerSec", "SettingsNameDeviceServerReadSpeedMBPerSec")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public long readSpeedMBPerSec { get { return SmartSearch.ReadSpeedMBPerSec; } set { SmartSearch.ReadSpeedMBPerSec = (uint) value; } }

        /// <summary>
        /// Filled by the password setter and read by IsEquals. Clone does not replace it, so a
        /// clone and its source share this instance.
        /// </summary>
        ServiceManager.PaswordError passwordError = new ServiceManager.PaswordError();
        /// <summary>
        /// Returns false at the first compared value that differs. It returns true when all
        /// compared values match, and also when it rejects input after showing a message. In that
        /// last case valid comes back false, so callers must check valid before taking true to mean
        /// unchanged. Compared: instance number, UID, three logging sizes, all Security values, all
        /// ManagementCommunication values, the IP device timeout and the RTSP packet sizes.
        /// </summary>
        public bool IsEquals(Settings settings, out bool valid)
        {
            // The password check runs first, so a bad password is reported even when nothing else
            // differs.
            valid = passwordError.IsValid();
            if( !valid )
            {
                // Modal: execution stops here until the user closes the guidelines dialog.
                ServiceManager.PasswordGuidelinesMsgBox passwordGuidelinesMsgBox = new ServiceManager.PasswordGuidelinesMsgBox( passwordError, ServiceManager.Properties.Resources.SettingsNamePassword );
                passwordGuidelinesMsgBox.ShowDialog();
                // Ends the comparison at once, with valid left false.
                return true;
            }

            // Reached only when the last password check passed, so valid is true from here unless
            // the bind-address check below changes it.
            if (DeviceServerInstanceNumber != settings.DeviceServerInstanceNumber)
                return false;

            if (DeviceServerUID != settings.DeviceServerUID)
                return false;

            // The log server port is not compared; only the three sizes and the interval are.
            if (Logging.BaseLogFileSizeMB != settings.Logging.BaseLogFileSizeMB)
                return false;
            if (Logging.RollingLogFileSizeMB != settings.Logging.RollingLogFileSizeMB)
                return false;
            if (Logging.PerformanceLogIntervalMinutes != settings.Logging.PerformanceLogIntervalMinutes)
                return false;

            // Security values are compared in the order they are declared.
            if (Security.AcceptSelfSignedCertificate != settings.Security.AcceptSelfSignedCertificate )
                return false;
            if (Security.UseTLSProtocols != settings.Security.UseTLSProtocols )
                return false;
            if (Security.DisableLogServerPort != settings.Security.DisableLogServerPort)
                return false;
            if (Security.DisableRtspServerLivePort != settings.Security.DisableRtspServerLivePort)
                return false;
            if (Security.DisableRtspServerLivePortEncrypted != settings.Security.DisableRtspServerLivePortEncrypted)
                return false;
            if (Security.DisableRtspServerPlaybackPort != settings.Security.DisableRtspServerPlaybackPort)
                return false;
            if (Security.DisableRtspServerPlaybackPortEncrypted != settings.Security.DisableRtspServerPlaybackPortEncrypted)
                return false;
            if( string.IsNullOrEmpty( Security.BindAddressManagement ) && Security.BindAddressManagement != settings.Security.BindAddressManagement )
                return false;
            // Reached only when this instance's address is non-empty and differs, because 325
            // already handled the empty case.
            if( Security.BindAddressManagement != settings.Security.BindAddressManagement )
            {
                // Overwrites valid with the host check result, so the caller's flag now reflects
                // the address and no longer the password.
                UriHostNameType uriHostNameType = ServiceManager.ServicesSettings.CheckValidIpOrDns( Security.BindAddressManagement, out valid );
                if( !valid )
                {
                    // If the text parses as IPv4 or IPv6, the invalid-IP message is formatted with
                    // the type name, for example "IPv4". Any other type gets the invalid-host-name
                    // message. The caption is the localized bind-address name.
                    MessageBox.Show( uriHostNameType == UriHostNameType.IPv4 || uriHostNameType == UriHostNameType.IPv6 ?
                                        String.Format( ServiceManager.Properties.Resources.IPAddressInvalid, uriHostNameType ) :
                                        ServiceManager.Properties.Resources.HostNameInvalid, ServiceManager.Properties.Resources.SettingsNameBindAddressManagement,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
                    // Same convention as the password case: true together with valid false means
                    // rejected, not unchanged.
                    return true;
                }
                // A valid new address is already a change, so the comparisons below are skipped.
                return false;
            }

            // The only place ManagementCommunication values are compared, and it runs only when
            // the bind address is unchanged.
            if (ManagementCommunication.Encrypted != settings.ManagementCommunication.Encrypted)
                return false;
            if (ManagementCommunication.ServerPort != settings.ManagementCommunication.ServerPort)
                return false;
            if (ManagementCommunication.ServerPortEncrypted != settings.ManagementCommunication.ServerPortEncrypted)
                return false;
            if (ManagementCommunication.UserName != settings.ManagementCommunication.UserName)
                return false;
            // Compares the encrypted strings stored by the password setter, not the text the user
            // typed.
            if (ManagementCommunication.Password != settings.ManagementCommunication.Password)
                return false;
            if (ManagementCommunication.LoginTimeout != settings.ManagementCommunication.LoginTimeout)
                return false;
            if (ManagementCommunication.CertificateName != settings.ManagementCommunication.CertificateName)
                return false;
            if (ManagementCommunication.MessageFileStackMB != settings.ManagementCommunication.MessageFileStackMB)
                return false;

            // The RTSP packet sizes are read through SourceStream.Rtsp on both sides, so both
            // instances must hold a non-null Rtsp object.
            if (SourceStream.VideoTimeoutIPDeviceSec != settings.SourceStream.VideoTimeoutIPDeviceSec)
                return false;

            if (SourceStream.Rtsp.MediaPacketSize.Tcp != settings.SourceStream.Rtsp.MediaPacketSize.Tcp)
                return false;
            if (SourceStream.Rtsp.MediaPacketSize.Udp != settings.SourceStream.Rtsp.MediaPacketSize.Udp)
                return false;
            if (SourceStream.Rtsp.MediaPacketSize.Multicast != settings.SourceStream.Rtsp.MediaPacketSize.Multicast)
                return false;

            // Everything compared matches and no check failed, so valid stays true.
            return true;
        }


        /// <summary>
        /// MemberwiseClone copies every field reference. Each section is then swapped for its own
        /// Clone, so editing a section of the copy (for example through the grid) does not change
        /// the original.
        /// </summary>
        public object Clone()
        {
            // After this line FileVersion and passwordError are still shared with the original;
            // only the sections are replaced below.
            Settings cloneObject = this.MemberwiseClone() as Settings;
            // Each result is cast with as, which yields null rather than throwing if a section's
            // Clone returns another type.
            cloneObject.Process = Process.Clone() as Process;
            cloneObject.Logging = Logging.Clone() as Logging;
            cloneObject.Security = Security.Clone() as Security;
            cloneObject.ManagementCommunication = ManagementCommunication.Clone() as ManagementCommunication;
            cloneObject.Codecs = Codecs.Clone() as Codecs;
            cloneObject.Drivers = Drivers.Clone() as Drivers;
            cloneObject.SourceStream = SourceStream.Clone() as SourceStream;
            cloneObject.ClientStream = ClientStream.Clone() as ClientStream;
            cloneObject.RecordingExport = RecordingExport.Clone() as RecordingExport;
            cloneObject.PermanentArchive = PermanentArchive.Clone() as PermanentArchive;
            cloneObject.SmartSearch = SmartSearch.Clone() as SmartSearch;
            // Returned as object to satisfy ICloneable; callers cast it back to Settings.
            return cloneObject;
        }

    }
}
