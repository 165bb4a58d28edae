/*
 * Holds the transcoder service's configuration in two layers: public fields with the stored
 * values, and lowercase properties that expose the same values to a localized property grid. Every
 * property carries XmlIgnore, so XML serialization sees each value once, through its field. Most
 * property setters write straight through to a field. The exceptions are the password, which is
 * encrypted on write and masked on read, and the ports, which are edited as Int64 and cast back to
 * UInt32. IsEquals checks another instance field by field, upgrading an unencrypted password and
 * validating the password and server address on the way, and Clone builds a copy whose overlay
 * options and streaming configurations are independent of the original.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using ServiceManager;
using ServiceManager.Properties;

namespace Transcoder
{
    /// <summary>
    /// Settings object that a property grid edits through the lowercase properties below, while the
    /// PascalCase public fields carry the actual data.
    /// </summary>
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        /// <summary>
        /// Most Default constants feed the DefaultValue attributes on the properties. A property
        /// grid compares each current value against its DefaultValue to decide whether the value
        /// shows as changed and whether it can be reset. The field initializers below repeat the
        /// same literals instead of referring to these constants, so a changed default must be
        /// edited in both places.
        /// </summary>
        public const string DefaultVersion = "";
        public const string DefaultUserName = "transcoder1";
        public const string DefaultPassword = "";

        public const Int64 DefaultBaseLogFileMaxSize = 10; // MB
        public const Int64 DefaultRollingLogFileMaxSize = 5; // MB

        public const string DefaultServerIP = "127.0.0.1";
        public const int DefaultServerPort = 15006;

        public const UInt32 DefaultJavaClientPort = 12990;

        public const string DefaultHttpStreamingBaseIP = "127.0.0.1";
        public const UInt32 DefaultHttpStreamingBasePort = 8288;

        public const UInt32 DefaultArchiveStreamingBasePort = 9088;

        public const string DefaultRtpIP = "127.0.0.1";
        public const UInt32 DefaultRtpBasePort = 15100;
        public const UInt32 DefaultRtpArchiveBasePort = 15200;
        
        public const Int32 DefaultDisableRTPPortTimespan = 60; // in seconds

        public const Int32 DefaultMaxClientCount = 10;

        public const bool DefaultHoldConnected = false;

        public const string DefaultHttpBindAddress = "127.0.0.1";

        public const string DefaultArchiveTransportType = "TCP";
        public const string DefaultLiveTransportType = "TCP";

        public const bool DefaultNoTranscoding = false;

        public const Int32 DefaultStreamTimeout = 3;

        public const Int32 DefaultCpuThreshold = 90;
        public const bool DefaultSetSystemTime = false;

        /// <summary>
        /// No shown code refers to this constant, and it is not used as the initializer of the
        /// CryptoInfo field.
        /// </summary>
        public const ServicesSettings.CryptoInfo DefaultCryptoInfo = ServicesSettings.CryptoInfo.None;

        /// <summary>
        /// Stored values. The XmlIgnore on every property leaves these public fields as the only
        /// members the XML serializer writes.
        /// </summary>
        public string Version = "";
        public string UserName = "transcoder1";
        public string Password = "";

        public Int64 BaseLogFileMaxSize = 10; // MB
        public Int64 RollingLogFileMaxSize = 5; // MB

        public string ServerIP = "127.0.0.1";
        public Int32 ServerPort = 15006;

        public UInt32 JavaClientPort = 12990;

        public string HttpStreamingBaseIP = "127.0.0.1";
        public UInt32 HttpStreamingBasePort = 8288;

        public UInt32 ArchiveStreamingBasePort = 9088;

        public string RtpIP = "127.0.0.1";
        public UInt32 RtpBasePort = 15100;
        public UInt32 RtpArchiveBasePort = 15200;
        
        public Int32 DisableRTPPortTimespan = 60; // in seconds

        public Int32 MaxClientCount = 10;
        
        public bool HoldConnected = false;

        public string HttpBindAddress = "127.0.0.1";

        public string ArchiveTransportType = "TCP";
        public string LiveTransportType = "TCP";

        public bool NoTranscoding = false;

        public Int32 StreamTimeout = 3;

        public Int32 CpuThreshold = 90;
        public bool SetSystemTime = false;

        /// <summary>
        /// Starts empty and non-null. IsEquals reads Count and Clone iterates it, so setting this
        /// to null makes both of them throw.
        /// </summary>
        public List<StreamingConfiguration> StreamingConfigurationList = new List<StreamingConfiguration>();

        /// <summary>
        /// Has no initializer, so a new instance holds whichever enum member has the value zero.
        /// IsEquals reads the CryptoInfo of the instance passed to it to decide whether the stored
        /// password still needs encrypting.
        /// </summary>
        public ServicesSettings.CryptoInfo CryptoInfo;

        /// <summary>
        /// Created with the OverlaySettings constructor defaults. Every overlay property below
        /// dereferences this object.
        /// </summary>
        public OverlaySettings OverlaySettings = new OverlaySettings();

        #region Properties

        /// <summary>
        /// ReadOnly(true) lets the grid show the version without editing it. IsEquals is the code
        /// shown here that changes the Version field.
        /// </summary>
        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionVersion",
           "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string version
        {
            get { return this.Version; }
            set { this.Version = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderUserName",
           "SettingsNameUserName")]
        [DefaultValue("transcoder1")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string userName
        {
            get { return this.UserName; }
            set { this.UserName = value; }
        }

        /// <summary>
        /// The grid never receives the stored string. The getter returns a mask and the setter
        /// encrypts whatever the grid writes.
        /// </summary>
        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderPassword",
           "SettingsNamePassword")]
        [DefaultValue("")]
        [PasswordPropertyText(true)]
        [XmlIgnore]
        public string password
        {
            get
            {
                // With nothing stored, the getter returns an empty string so the grid shows a
                // blank field rather than the mask.
                string pass = "";

                if (!string.IsNullOrEmpty(this.Password))
                {
                    // Any non-empty stored value, encrypted or not, is shown as
                    // ServicesSettings.passwordShort.
                    pass = ServicesSettings.passwordShort;
                }

                return pass;
            }
            // Every assignment is encrypted, with false passed as the second argument. The value
            // reaches the field only in its encrypted form.
            set { this.Password = AES.EncryptPasswordString(value, false); }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionBaseLogFileMaxSize",
           "SettingsNameBaseLogFileMaxSize")]
        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [XmlIgnore]
        public Int64 baseLogFileMaxSize
        {
            get { return this.BaseLogFileMaxSize; }
            set { this.BaseLogFileMaxSize = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionRollingLogFileMaxSize",
           "SettingsNameRollingLogFileMaxSize")]
        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [XmlIgnore]
        public Int64 rollingLogFileMaxSize
        {
            get { return this.RollingLogFileMaxSize; }
            set { this.RollingLogFileMaxSize = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionServerIP",
           "SettingsNameServerIP")]
        [DefaultValue(DefaultServerIP)]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string serverIP
        {
            get { return this.ServerIP; }
            set { this.ServerIP = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionServerPort",
           "SettingsNameServerPort")]
        [DefaultValue(DefaultServerPort)]
        [XmlIgnore]
        public Int32 serverPort
        {
            get { return this.ServerPort; }
            set { this.ServerPort = value; }
        }

        /// <summary>
        /// Edited as Int64 while the field is UInt32, so the getter widens the value and the setter
        /// narrows it back.
        /// </summary>
        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderJavaClientPort",
           "SettingsNameTranscoderJavaClientPort")]
        [DefaultValue(DefaultJavaClientPort)]
        [XmlIgnore]
        public Int64 javaClientPort
        {
            get { return this.JavaClientPort; }
            // An explicit cast in an unchecked context keeps the low 32 bits. For example, -1
            // becomes 4294967295 and 4294967296 becomes 0, and no range check happens here.
            set { this.JavaClientPort = (UInt32)value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderHttpStreamingBaseIP",
           "SettingsNameTranscoderHttpStreamingBaseIP")]
        [DefaultValue(DefaultHttpStreamingBaseIP)]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string httpStreamingBaseIP
        {
            get { return this.HttpStreamingBaseIP; }
            set { this.HttpStreamingBaseIP = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderHttpStreamingBasePort",
           "SettingsNameTranscoderHttpStreamingBasePort")]
        [DefaultValue(DefaultHttpStreamingBasePort)]
        [XmlIgnore]
        public Int64 httpStreamingBasePort
        {
            get { return this.HttpStreamingBasePort; }
            // Same narrowing cast to UInt32 as javaClientPort.
            set { this.HttpStreamingBasePort = (UInt32)value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderArchiveStreamingBasePort",
           "SettingsNameTranscoderArchiveStreamingBasePort")]
        [DefaultValue(DefaultArchiveStreamingBasePort)]
        [XmlIgnore]
        public Int64 archiveStreamingBasePort
        {
            get { return this.ArchiveStreamingBasePort; }
            // Same narrowing cast to UInt32 as javaClientPort.
            set { this.ArchiveStreamingBasePort = (UInt32)value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderRtpIP",
           "SettingsNameTranscoderRtpIP")]
        [DefaultValue(DefaultRtpIP)]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string rtpIP
        {
            get { return this.RtpIP; }
            set { this.RtpIP = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderRtpBasePort",
           "SettingsNameTranscoderRtpBasePort")]
        [DefaultValue(DefaultRtpBasePort)]
        [XmlIgnore]
        public Int64 rtpBasePort
        {
            get { return this.RtpBasePort; }
            // Same narrowing cast to UInt32 as javaClientPort.
            set { this.RtpBasePort = (UInt32)value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderRtpArchiveBasePort",
           "SettingsNameTranscoderRtpArchiveBasePort")]
        [DefaultValue(DefaultRtpArchiveBasePort)]
        [XmlIgnore]
        public Int64 rtpArchiveBasePort
        {
            get { return this.RtpArchiveBasePort; }
            // Same narrowing cast to UInt32 as javaClientPort.
            set { this.RtpArchiveBasePort = (UInt32)value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderDisableRTPPortTimespan",
           "SettingsNameTranscoderDisableRTPPortTimespan")]
        [DefaultValue(DefaultDisableRTPPortTimespan)]
        [XmlIgnore]
        public Int32 disableRTPPortTimespan
        {
            get { return this.DisableRTPPortTimespan; }
            set { this.DisableRTPPortTimespan = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderMaxClientCount",
           "SettingsNameTranscoderMaxClientCount")]
        [DefaultValue(DefaultMaxClientCount)]
        [XmlIgnore]
        public Int32 maxClientCount
        {
            get { return this.MaxClientCount; }
            set { this.MaxClientCount = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderHoldConnected",
           "SettingsNameTranscoderHoldConnected")]
        [DefaultValue(DefaultHoldConnected)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool holdConnected
        {
            get { return this.HoldConnected; }
            set { this.HoldConnected = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderHttpBindAddress",
                    "SettingsNameTranscoderHttpBindAddress")]
        [DefaultValue(DefaultHttpBindAddress)]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string httpBindAddress
        {
            get { return this.HttpBindAddress; }
            set { this.HttpBindAddress = value; }
        }
        
        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderArchiveTransportType",
                    "SettingsNameTranscoderArchiveTransportType")]
        [DefaultValue(DefaultArchiveTransportType)]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string archiveTransportType
        {
            get { return this.ArchiveTransportType; }
            set { this.ArchiveTransportType = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderLiveTransportType",
                    "SettingsNameTranscoderLiveTransportType")]
        [DefaultValue(DefaultLiveTransportType)]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string liveTransportType
        {
            get { return this.LiveTransportType; }
            set { this.LiveTransportType = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderNoTranscoding",
           "SettingsNameTranscoderNoTranscoding")]
        [DefaultValue(DefaultNoTranscoding)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool noTranscoding
        {
            get { return this.NoTranscoding; }
            set { this.NoTranscoding = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderStreamTimeout",
           "SettingsNameTranscoderStreamTimeout")]
        [DefaultValue(DefaultStreamTimeout)]
        [XmlIgnore]
        public Int32 streamTimeout
        {
            get { return this.StreamTimeout; }
            set { this.StreamTimeout = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionTranscoderCpuThreshold",
           "SettingsNameTranscoderCpuThreshold")]
        [DefaultValue(DefaultCpuThreshold)]
        [XmlIgnore]
        public Int32 cpuThreshold
        {
            get { return this.CpuThreshold; }
            set { this.CpuThreshold = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategory", "SettingsDescriptionSetSystemTime",
           "SettingsNameSetSystemTime")]
        [DefaultValue(DefaultSetSystemTime)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool setSystemTime
        {
            get { return this.SetSystemTime; }
            set { this.SetSystemTime = value; }
        }

        /// <summary>
        /// Has no DefaultValue. The getter hands out the field's own list, so grid edits to the
        /// entries change this instance directly, and the setter swaps the whole list.
        /// </summary>
        [GlobalizedProperty("SettingsTranscoderCategoryStreamingConfiguration", "SettingsDescriptionTranscoderStreamingConfigurationList",
           "SettingsNameTranscoderStreamingConfigurationList")]
        [XmlIgnore]
        public List<StreamingConfiguration> streamingConfigurationList
        {
            get { return this.StreamingConfigurationList; }
            set { this.StreamingConfigurationList = value; }
        }

        /// <summary>
        /// The overlay properties forward into the nested OverlaySettings object. Their
        /// DefaultValue attributes read that class's constants, so its constructor and these
        /// attributes stay in agreement.
        /// </summary>
        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderDrawDebugInfos",
           "SettingsNameTranscoderDrawDebugInfos")]
        [DefaultValue(OverlaySettings.DefaultDrawDebugInfos)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool drawDebugInfos
        {
            get { return this.OverlaySettings.DrawDebugInfos; }
            set { this.OverlaySettings.DrawDebugInfos = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowPreAlarmObjects",
           "SettingsNameTranscoderShowPreAlarmObjects")]
        [DefaultValue(OverlaySettings.DefaultShowPreAlarmObjects)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showPreAlarmObjects
        {
            get { return this.OverlaySettings.ShowPreAlarmObjects; }
            set { this.OverlaySettings.ShowPreAlarmObjects = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowSleepingObjects",
           "SettingsNameTranscoderShowSleepingObjects")]
        [DefaultValue(OverlaySettings.DefaultShowSleepingObjects)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showSleepingObjects
        {
            get { return this.OverlaySettings.ShowSleepingObjects; }
            set { this.OverlaySettings.ShowSleepingObjects = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowObjectTraces",
           "SettingsNameTranscoderShowObjectTraces")]
        [DefaultValue(OverlaySettings.DefaultShowObjectTraces)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showObjectTraces
        {
            get { return this.OverlaySettings.ShowObjectTraces; }
            set { this.OverlaySettings.ShowObjectTraces = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowDetectionZones",
           "SettingsNameTranscoderShowDetectionZones")]
        [DefaultValue(OverlaySettings.DefaultShowDetectionZones)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showDetectionZones
        {
            get { return this.OverlaySettings.ShowDetectionZones; }
            set { this.OverlaySettings.ShowDetectionZones = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowInfoLine",
           "SettingsNameTranscoderShowInfoLine")]
        [DefaultValue(OverlaySettings.DefaultShowInfoLine)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showInfoLine
        {
            get { return this.OverlaySettings.ShowInfoLine; }
            set { this.OverlaySettings.ShowInfoLine = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowInfoLineBackground",
           "SettingsNameTranscoderShowInfoLineBackground")]
        [DefaultValue(OverlaySettings.DefaultShowInfoLineBackground)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showInfoLineBackground
        {
            get { return this.OverlaySettings.ShowInfoLineBackground; }
            set { this.OverlaySettings.ShowInfoLineBackground = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderShowCameraName",
           "SettingsNameTranscoderShowCameraName")]
        [DefaultValue(OverlaySettings.DefaultShowCameraName)]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showCameraName
        {
            get { return this.OverlaySettings.ShowCameraName; }
            set { this.OverlaySettings.ShowCameraName = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderCameraNameOffsetX",
           "SettingsNameTranscoderCameraNameOffsetX")]
        [DefaultValue(OverlaySettings.DefaultCameraNameOffsetX)]
        [XmlIgnore]
        public int cameraNameOffsetX
        {
            get { return this.OverlaySettings.CameraNameOffsetX; }
            set { this.OverlaySettings.CameraNameOffsetX = value; }
        }

        [GlobalizedProperty("SettingsTranscoderCategoryOverlaySettings", "SettingsDescriptionTranscoderCameraNameOffsetY",
           "SettingsNameTranscoderCameraNameOffsetY")]
        [DefaultValue(OverlaySettings.DefaultCameraNameOffsetY)]
        [XmlIgnore]
        public int cameraNameOffsetY
        {
            get { return this.OverlaySettings.CameraNameOffsetY; }
            set { this.OverlaySettings.CameraNameOffsetY = value; }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// The result has to be read together with valid. A false return always comes with valid
        /// set to true and means a difference was found, or the password was just upgraded to
        /// encrypted form. A true return with valid false means validation failed and comparison
        /// stopped. A true return with valid true means no checked field differs. Checks stop at
        /// the first difference, so later fields are not inspected, and Version and CryptoInfo
        /// themselves are never compared.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // Starts true, so every early false return reports a valid state unless a validation
            // step below clears it.
            valid = true;

            // The other instance still marks its password as unencrypted, so this instance is
            // upgraded in place before any comparison takes place.
            if (settings.CryptoInfo == ServicesSettings.CryptoInfo.None)
            {
                // Changes this instance, not the argument. The AES.IsBase64 result on the current
                // password is passed as the second argument to the encryption call.
                this.Password = AES.EncryptPasswordString(this.Password, AES.IsBase64(this.Password)?true:false);
                this.CryptoInfo = ServicesSettings.CryptoInfo.EncType1;
                // Marks the password as encrypted and stamps the current version, so the upgraded
                // instance differs from what was stored.
                this.Version = ServicesSettings.version;                
                // Reported as a difference so the upgrade is not treated as unchanged, even if no
                // other field changed.
                return false;
            }

            // Password validation and comparison run only when ServicesSettings.password contains
            // Resources.SettingsNamePassword. Otherwise a different Password alone never makes
            // this method return false.
            if (ServicesSettings.password.Contains(Resources.SettingsNamePassword))
            {
                // The stored password is decrypted so the plain text can be checked against the
                // guidelines together with the user name.
                valid = ServicesSettings.MeetPasswordGuidelines(this.UserName, AES.DecryptPasswordString(this.Password), Resources.SettingsNamePassword);

                // Returns true with valid false. Callers must look at valid before reading true as
                // "unchanged".
                if (!valid)
                   return true;

                // Compares the stored strings directly, without decrypting either one.
                if (this.Password != settings.Password)
                {
                    return false;
                }
            }

            if (this.UserName != settings.UserName)
            {
                return false;
            }

            // The server address is validated only when it differs from the other instance. An
            // unchanged address is never checked here.
            if (this.ServerIP != settings.ServerIP)
            {
                UriHostNameType ipversion = ServicesSettings.CheckValidIpOrDns(this.ServerIP, out valid);
                if(!valid)
                {
                    // A modal warning is shown from inside the comparison. Hosts classified as
                    // IPv4 or IPv6 get IPAddressInvalid formatted with that type, and any other
                    // host gets HostNameInvalid.
                    MessageBox.Show( ipversion == UriHostNameType.IPv4 || ipversion == UriHostNameType.IPv6 ?
                                        String.Format(Resources.IPAddressInvalid, ipversion):
                                        Resources.HostNameInvalid, 
                                    Resources.SettingsNameServerIP, MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Stops with valid false, the same contract as a failed password check.
                    return true;
                }

                // A valid but different address counts as a change.
                return false;
            }
            // The remaining scalar fields are compared one after another, with plain != on values
            // and strings. String comparison is ordinal and case-sensitive, so "TCP" and "tcp"
            // count as different.
            if (this.ServerPort != settings.ServerPort)
            {
                return false;
            }

            if (this.JavaClientPort != settings.JavaClientPort)
            {
                return false;
            }

            if (this.MaxClientCount != settings.MaxClientCount)
            {
                return false;
            }

            if (this.BaseLogFileMaxSize != settings.BaseLogFileMaxSize)
            {
                return false;
            }

            if (this.RollingLogFileMaxSize != settings.RollingLogFileMaxSize)
            {
                return false;
            }

            if (this.RtpIP != settings.RtpIP)
            {
                return false;
            }

            if (this.RtpBasePort != settings.RtpBasePort)
            {
                return false;
            }

            if (this.RtpArchiveBasePort != settings.RtpArchiveBasePort)
            {
                return false;
            }

            if (this.HttpBindAddress != settings.HttpBindAddress)
            {
                return false;
            }

            if (this.HttpStreamingBaseIP != settings.HttpStreamingBaseIP)
            {
                return false;
            }

            if (this.HttpStreamingBasePort != settings.HttpStreamingBasePort)
            {
                return false;
            }

            if (this.ArchiveStreamingBasePort != settings.ArchiveStreamingBasePort)
            {
                return false;
            }

            if (this.DisableRTPPortTimespan != settings.DisableRTPPortTimespan)
            {
                return false;
            }

            if (this.HoldConnected != settings.HoldConnected)
            {
                return false;
            }

            if (this.ArchiveTransportType != settings.ArchiveTransportType)
            {
                return false;
            }

            if (this.LiveTransportType != settings.LiveTransportType)
            {
                return false;
            }
            if (this.NoTranscoding != settings.NoTranscoding)
            {
                return false;
            }

            if (this.StreamTimeout != settings.StreamTimeout)
            {
                return false;
            }

            if (this.CpuThreshold != settings.CpuThreshold)
            {
                return false;
            }

            if (this.SetSystemTime != settings.SetSystemTime)
            {
                return false;
            }

            // Overlay options are compared property by property here, because OverlaySettings has
            // no comparison method of its own.
            if (this.OverlaySettings.DrawDebugInfos != settings.OverlaySettings.DrawDebugInfos)
            {
                return false;
            }

            if (this.OverlaySettings.ShowPreAlarmObjects != settings.OverlaySettings.ShowPreAlarmObjects)
            {
                return false;
            }

            if (this.OverlaySettings.ShowSleepingObjects != settings.OverlaySettings.ShowSleepingObjects)
            {
                return false;
            }

            if (this.OverlaySettings.ShowObjectTraces != settings.OverlaySettings.ShowObjectTraces)
            {
                return false;
            }

            if (this.OverlaySettings.ShowDetectionZones != settings.OverlaySettings.ShowDetectionZones)
            {
                return false;
            }

            if (this.OverlaySettings.ShowInfoLine != settings.OverlaySettings.ShowInfoLine)
            {
                return false;
            }

            if (this.OverlaySettings.ShowInfoLineBackground != settings.OverlaySettings.ShowInfoLineBackground)
            {
                return false;
            }

            if (this.OverlaySettings.ShowCameraName != settings.OverlaySettings.ShowCameraName)
            {
                return false;
            }

            if (this.OverlaySettings.CameraNameOffsetX != settings.OverlaySettings.CameraNameOffsetX)
            {
                return false;
            }

            if (this.OverlaySettings.CameraNameOffsetY != settings.OverlaySettings.CameraNameOffsetY)
            {
                return false;
            }

            // The lists must match in length and position by position. The same entries in a
            // different order count as a difference.
            if (this.StreamingConfigurationList.Count == settings.StreamingConfigurationList.Count)
            {
                foreach (StreamingConfiguration c in StreamingConfigurationList)
                {
                    // IndexOf returns c's position in this list, and the entry at that position in
                    // the other list is compared with it. List.IndexOf uses reference equality
                    // here, so if the same instance appears twice, both occurrences are checked
                    // against the first index. For example, with [A, B] against [A, B'], where B'
                    // has a different MaxFPS, the second pass gets -1 from CompareTo and the
                    // method returns false.
                    if (c.CompareTo(settings.StreamingConfigurationList[StreamingConfigurationList.IndexOf(c)]) == -1)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // A different number of streaming configurations is a difference, whatever the
                // entries contain.
                return false;
            }

            // Reached only when every compared field and every list entry matched and validation
            // passed.
            return true;
        }
        #endregion

        /// <summary>
        /// Returns a copy that can be edited without affecting this instance.
        /// </summary>
        public object Clone()
        {
            // The memberwise copy shares reference-type members with the original. Strings are
            // immutable, so only the overlay object and the list need replacing.
            ServiceSettings clone = (ServiceSettings)this.MemberwiseClone();
            // Without this line, overlay edits made on the clone would appear on the original as
            // well.
            clone.OverlaySettings = this.OverlaySettings.Clone() as OverlaySettings;
            // A new list lets entries be added to or removed from the clone without touching the
            // original's list.
            clone.StreamingConfigurationList = new List<StreamingConfiguration>();
            foreach (StreamingConfiguration config in StreamingConfigurationList)
            {
                // Each entry is cloned too, so changing an entry's fields on the clone leaves the
                // original's entry unchanged.
                clone.StreamingConfigurationList.Add((StreamingConfiguration)config.Clone());
            }

            return clone;
        }
    }

    /// <summary>
    /// One streaming profile. Every member is either a string or a value type.
    /// </summary>
    public class StreamingConfiguration : ICloneable, IComparable<StreamingConfiguration>
    {
        public string ConnectionTechnology { get; set; }
        public UInt32 StreamingWidth { get; set; }
        public UInt32 StreamingHeight { get; set; }
        public Int32 MaxBandwidth { get; set; }
        public Int32 MaxFPS { get; set; }
        public Int32 JpegQuality { get; set; }

        #region ICloneable Members

        /// <summary>
        /// A memberwise copy is already fully independent here, because no member refers to shared
        /// mutable state.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region IComparable<StreamingConfiguration> Members

        /// <summary>
        /// Returns -1 on the first differing member and 0 when all six match, and never returns a
        /// positive value. It therefore works as an equality test, which is how IsEquals uses it,
        /// and not as an ordering. A null argument throws NullReferenceException at the first
        /// member access.
        /// </summary>
        public int CompareTo(StreamingConfiguration other)
        {
            // String != compares contents ordinally, so two different string instances with the
            // same text are equal here.
            if (this.ConnectionTechnology != other.ConnectionTechnology)
            {
                return -1;
            }
            if (this.StreamingWidth != other.StreamingWidth)
            {
                return -1;
            }
            if (this.StreamingHeight != other.StreamingHeight)
            {
                return -1;
            }
            if (this.MaxBandwidth != other.MaxBandwidth)
            {
                return -1;
            }
            if (this.MaxFPS != other.MaxFPS)
            {
                return -1;
            }
            if (this.JpegQuality != other.JpegQuality)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// Drawing options for the overlay. ServiceSettings exposes each one through its own property
    /// and compares them in IsEquals.
    /// </summary>
    public class OverlaySettings : ICloneable
    {
        /// <summary>
        /// The DefaultValue attributes in ServiceSettings read these constants, so changing one
        /// here changes both the starting value and what the grid shows as the default.
        /// </summary>
        public const bool DefaultDrawDebugInfos = true;
        public const bool DefaultShowPreAlarmObjects = false;
        public const bool DefaultShowSleepingObjects = false;
        public const bool DefaultShowObjectTraces = false;
        public const bool DefaultShowDetectionZones = false;
        public const bool DefaultShowInfoLine = false;
        public const bool DefaultShowInfoLineBackground = true;
        public const bool DefaultShowCameraName = true;
        public const int DefaultCameraNameOffsetX = 0;
        public const int DefaultCameraNameOffsetY = 0;

        public bool DrawDebugInfos { get; set; }
        public bool ShowPreAlarmObjects { get; set; }
        public bool ShowSleepingObjects { get; set; }
        public bool ShowObjectTraces { get; set; }
        public bool ShowDetectionZones { get; set; }
        public bool ShowInfoLine { get; set; }
        public bool ShowInfoLineBackground { get; set; }
        public bool ShowCameraName { get; set; }
        public int CameraNameOffsetX { get; set; }
        public int CameraNameOffsetY { get; set; }
      
        /// <summary>
        /// Sets each auto-property from its constant. Without this, every option would start at
        /// false or 0, and DrawDebugInfos, ShowInfoLineBackground and ShowCameraName default to
        /// true.
        /// </summary>
        public OverlaySettings()
        {
            this.DrawDebugInfos = DefaultDrawDebugInfos;
            this.ShowPreAlarmObjects = DefaultShowPreAlarmObjects;
            this.ShowSleepingObjects = DefaultShowSleepingObjects;
            this.ShowObjectTraces = DefaultShowObjectTraces;
            this.ShowDetectionZones = DefaultShowDetectionZones;
            this.ShowInfoLine = DefaultShowInfoLine;
            this.ShowInfoLineBackground = DefaultShowInfoLineBackground;
            this.ShowCameraName = DefaultShowCameraName;
            this.CameraNameOffsetX = DefaultCameraNameOffsetX;
            this.CameraNameOffsetY = DefaultCameraNameOffsetY;
        }

        /// <summary>
        /// A memberwise copy is complete because the class has only bool and int properties.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
