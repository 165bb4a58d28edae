/*
 * Holds the analytics streaming server configuration twice over: as public fields that
 * XmlSerializer writes, and as property-grid properties over those same fields. Each PascalCase
 * field holds the stored value. The lowercase property beside it is marked XmlIgnore and only
 * presents that value in a localized grid, through GlobalizedProperty, DefaultValue and converter
 * attributes. Password properties never return the stored text: they mask it on read and encrypt
 * it on write. IsEquals compares this instance with another. Along the way it may encrypt
 * passwords, check password rules and validate the server address. Clone copies the instance
 * together with its four nested settings objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ServiceManager;

namespace AnalyticsStreamingServer
{
    /// <summary>
    /// Gets grid localization from GlobalizedSettings and implements ICloneable through Clone
    /// below, which replaces the four nested settings objects with their own clones instead of
    /// sharing them.
    /// </summary>
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        /// <summary>
        /// Each default constant is used twice: as a field initializer and as a DefaultValue
        /// argument, which must be a compile-time constant. Changing one here therefore moves both
        /// the starting value and the grid's reset value together.
        /// </summary>
        public const string DefaultVersion = "";
        public const string DefaultLastChange = "";
        public const string DefaultServerIP = "127.0.0.1";
        public const int DefaultServerPort = 15008;
        /// <summary>
        /// A const of enum type is allowed because enum values are compile-time constants. IsEquals
        /// treats None on the other instance as the cue to encrypt this instance's passwords and
        /// switch to EncType1.
        /// </summary>
        public const ServicesSettings.CryptoInfo DefaultCryptoInfo = ServicesSettings.CryptoInfo.None;
        public const string DefaultUserName = "analytics1";
        /// <summary>
        /// Empty password defaults make the masking getters below return an empty string, so the
        /// grid shows no mask until a password has been set.
        /// </summary>
        public const string DefaultPassword = "";
        public const string DefaultHttpUserName = "admin";
        public const string DefaultHttpUserPassword = "";
        public const int DefaultStreamingBasePort = 13000;

        public const int DefaultHttpServerPort = 8088;
        public const string DefaultHttpBindAddress = "127.0.0.1";
        public const int DefaultHttpStreamingBasePort = 12000;

        /// <summary>
        /// The two log size limits are plain long counts. No unit is applied to them anywhere in
        /// this class.
        /// </summary>
        public const long DefaultBaseLogFileMaxSize = 10;
        public const long DefaultRollingLogFileMaxSize = 5;
        public const string DefaultTriggerRemoteAddress = "127.0.0.1";
        public const int DefaultTriggerRemotePort = 9092;
        public const bool DefaultEnableTriggerOnActivityOrAlarm = false;
        public const bool DefaultTriggerRemoteAlarm = false;
        public const bool DefaultTriggerRemoteActivity = false;
        /// <summary>
        /// Kept as a string because it feeds the DefaultValue of the string-typed
        /// triggerRemoteVMSType property. The int field further down is parsed from it when an
        /// instance is constructed.
        /// </summary>
        public const string DefaultTriggerRemoteVMSType = "22005";
        /// <summary>
        /// These must stay float to match the float properties. DefaultValue is compared with the
        /// current value by Equals, and a boxed int 3 never equals a boxed 3f, so an int constant
        /// would always show as changed.
        /// </summary>
        public const float DefaultTriggerRemoteMetadataFramePeriod = 0;
        public const float DefaultTriggerRemoteRecordBeforeEvent = 3;
        public const float DefaultTriggerRemoteRecordAfterEvent = 3;
        public const int DefaultMaxFPSMetadata = 0;
        public const bool DefaultDisablePrivacyFilling = false;
        public const bool DefaultDisableSVGServer = false;
        public const bool DefaultStandaloneMode = false;
        public const bool DefaultSetSystemTime = false;
        /// <summary>
        /// Version and LastChange are public fields so that XmlSerializer writes them. The grid
        /// sees them only through the read-only properties below.
        /// </summary>
        public string Version = DefaultVersion;
        public string LastChange = DefaultLastChange;
        /// <summary>
        /// ReadOnly(true) only blocks edits in the grid. The setter still works from code, and
        /// IsEquals writes Version directly.
        /// </summary>
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string version
        {
            get => Version;
            set => Version = value;
        }

        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionVersionLastChange", "SettingsNameVersionLastChange")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string lastChange
        {
            get => LastChange;
            set => LastChange = value;
        }

        /// <summary>
        /// Every field and property pair follows this shape: the field is what gets serialized, the
        /// XmlIgnore property is what the grid edits, and both use the same storage. No copying
        /// step is needed between them.
        /// </summary>
        public string ServerIP = DefaultServerIP;
        /// <summary>
        /// DefaultValue only lets the grid mark values that differ from the default and offer a
        /// reset. It never assigns anything; the starting value comes from the field initializer.
        /// </summary>
        [DefaultValue(DefaultServerIP)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string serverIP
        {
            get => ServerIP;
            set => ServerIP = value;
        }

        public int ServerPort = DefaultServerPort;
        [DefaultValue(DefaultServerPort)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionServerPort", "SettingsNameServerPort")]
        [XmlIgnore]
        public int serverPort
        {
            get => ServerPort;
            set => ServerPort = value;
        }

        /// <summary>
        /// CryptoInfo has no grid property. It changes only through serialization or in IsEquals,
        /// which sets EncType1 after encrypting the passwords.
        /// </summary>
        public ServicesSettings.CryptoInfo CryptoInfo = DefaultCryptoInfo;
        public string UserName = DefaultUserName;
        [DefaultValue(DefaultUserName)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionUserName", "SettingsNameUserName")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string userName
        {
            get => UserName;
            set => UserName = value;
        }

        /// <summary>
        /// Once set through the grid, Password holds the output of AES.EncryptPasswordString, not
        /// the typed text.
        /// </summary>
        public string Password = DefaultPassword;
        [DefaultValue(DefaultPassword)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionPassword", "SettingsNamePassword")]
        [PasswordPropertyText(true)]
        [XmlIgnore]
        public string password
        {
            // The stored value is never exposed. The getter returns an empty string when nothing
            // is stored, and the same ServicesSettings.passwordShort value for every stored
            // password.
            get => string.IsNullOrEmpty(Password) ? "" : ServicesSettings.passwordShort;
            // Whatever the grid passes in is encrypted before it is stored. IsEquals later
            // decrypts it with AES.DecryptPasswordString to apply the password rules.
            set => Password = AES.EncryptPasswordString(value);
        }

        /// <summary>
        /// The HTTP credentials are a separate pair from UserName and Password. IsEquals checks
        /// HttpUserPassword against HttpUserName.
        /// </summary>
        public string HttpUserName = DefaultHttpUserName;
        [DefaultValue(DefaultHttpUserName)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerHttpUserName", "SettingsNameAnalyticsStreamingServerHttpUserName")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string httpuserName
        {
            get => HttpUserName;
            set => HttpUserName = value;
        }

        public string HttpUserPassword = DefaultHttpUserPassword;
        [DefaultValue(DefaultHttpUserPassword)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerHttpUserPassword", "SettingsNameAnalyticsStreamingServerHttpUserPassword")]
        [PasswordPropertyText(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string httpUserPassword
        {
            // Same masking as the server password: empty stays empty, and anything else reads back
            // as ServicesSettings.passwordShort.
            get => string.IsNullOrEmpty(HttpUserPassword) ? "" : ServicesSettings.passwordShort;
            // Encrypted on entry like the server password. The encrypted text is what IsEquals
            // compares.
            set => HttpUserPassword = AES.EncryptPasswordString(value);
        }

        /// <summary>
        /// The base ports are single ints. This class applies no range or overlap check to them, so
        /// any int value is stored as given.
        /// </summary>
        public int StreamingBasePort = DefaultStreamingBasePort;

        [DefaultValue(DefaultStreamingBasePort)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerStreamingBasePort", "SettingsNameAnalyticsStreamingServerStreamingBasePort")]
        [XmlIgnore]
        public int streamingBasePort
        {
            get => StreamingBasePort;
            set 
            {
                // This block-bodied setter is a plain store with no validation, the same as the
                // expression-bodied setters.
                StreamingBasePort = value;
            }
        }

        /// <summary>
        /// Compared by IsEquals with a plain equality test. No port range is enforced here.
        /// </summary>
        public int HttpServerPort = DefaultHttpServerPort;

        [DefaultValue(DefaultHttpServerPort)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingHttpServerPort", "SettingsNameAnalyticsStreamingServerHttpServerPort")]
        [XmlIgnore]
        public int httpServerPort
        {
            get => HttpServerPort;
            set => HttpServerPort = value;
        }

        /// <summary>
        /// Only ServerIP goes through address validation in IsEquals. A changed HttpBindAddress is
        /// treated as an ordinary difference.
        /// </summary>
        public string HttpBindAddress = DefaultHttpBindAddress;
        [DefaultValue(DefaultHttpBindAddress)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingHttpBindAddress", "SettingsNameAnalyticsStreamingServerHttpBindAddress")]
        [XmlIgnore]
        public string httpBindAddress
        {
            get => HttpBindAddress;
            set => HttpBindAddress = value;
        }

        public int HttpStreamingBasePort = DefaultHttpStreamingBasePort;

        [DefaultValue(DefaultHttpStreamingBasePort)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerHttpStreamingBasePort", "SettingsNameAnalyticsStreamingServerHttpStreamingBasePort")]
        [XmlIgnore]
        public int httpStreamingBasePort
        {
            get => HttpStreamingBasePort;
            set
            {
                // A plain store like streamingBasePort; any int, including negative values, is
                // kept.
                HttpStreamingBasePort = value;
            }
        }

        /// <summary>
        /// Stored as long. Values come from the grid or from the serialized file unchanged.
        /// </summary>
        public long BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;

        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public long baseLogFileMaxSize
        {
            get => BaseLogFileMaxSize;
            set => BaseLogFileMaxSize = value;
        }

        /// <summary>
        /// Defaults to 5, against 10 for the base log limit. No relation between the two limits is
        /// enforced.
        /// </summary>
        public long RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;
        
        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public long rollingLogFileMaxSize
        {
            get => RollingLogFileMaxSize;
            set => RollingLogFileMaxSize = value;
        }

        /// <summary>
        /// Like HttpBindAddress, the trigger address is only compared as text in IsEquals, never
        /// validated.
        /// </summary>
        public string TriggerRemoteAddress = DefaultTriggerRemoteAddress;
        [DefaultValue(DefaultTriggerRemoteAddress)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteAddress", "SettingsNameAnalyticsStreamingServerTriggerRemoteAddress")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string triggerRemoteAddress
        {
            get => TriggerRemoteAddress;
            set => TriggerRemoteAddress = value;
        }

        public int TriggerRemotePort = DefaultTriggerRemotePort;
        [DefaultValue(DefaultTriggerRemotePort)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemotePort", "SettingsNameAnalyticsStreamingServerTriggerRemotePort")]
        [XmlIgnore]
        public int triggerRemotePort
        {
            get => TriggerRemotePort;
            set => TriggerRemotePort = value;
        }

        /// <summary>
        /// Three independent flags. Nothing here enforces a relation between
        /// EnableTriggerOnActivityOrAlarm and the alarm or activity flags.
        /// </summary>
        public bool EnableTriggerOnActivityOrAlarm = DefaultEnableTriggerOnActivityOrAlarm;
        [DefaultValue(DefaultEnableTriggerOnActivityOrAlarm)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerEnableTriggerOnActivityOrAlarm", "SettingsNameAnalyticsStreamingServerEnableTriggerOnActivityOrAlarm")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool enableTriggerOnActivityOrAlarm
        {
            get => EnableTriggerOnActivityOrAlarm;
            set => EnableTriggerOnActivityOrAlarm = value;
        }

        public bool TriggerRemoteAlarm = DefaultTriggerRemoteAlarm;
        [DefaultValue(DefaultTriggerRemoteAlarm)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteAlarm", "SettingsNameAnalyticsStreamingServerTriggerRemoteAlarm")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool triggerRemoteAlarm
        {
            get => TriggerRemoteAlarm;
            set => TriggerRemoteAlarm = value;
        }

        public bool TriggerRemoteActivity = DefaultTriggerRemoteActivity;
        [DefaultValue(DefaultTriggerRemoteActivity)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteActivity", "SettingsNameAnalyticsStreamingServerTriggerRemoteActivity")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool triggerRemoteActivity
        {
            get => TriggerRemoteActivity;
            set => TriggerRemoteActivity = value;
        }

        /// <summary>
        /// int.Parse runs once per instance as a field initializer, turning the string default into
        /// the stored int.
        /// </summary>
        public int TriggerRemoteVMSType = int.Parse(DefaultTriggerRemoteVMSType);
        /// <summary>
        /// VMSTypeConverter presents this code, as a string, in the grid.
        /// </summary>
        [DefaultValue(DefaultTriggerRemoteVMSType)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteVMSType", "SettingsNameAnalyticsStreamingServerTriggerRemoteVMSType")]
        [TypeConverter(typeof(VMSTypeConverter))]
        [XmlIgnore]
        public string triggerRemoteVMSType
        {
            // The grid reads the int as a string through ToString, using the current culture's
            // formatting.
            get => TriggerRemoteVMSType.ToString();
            // int.Parse throws on null, on text that is not an integer, and on values outside the
            // int range, leaving the field unchanged. For example, "42" stores 42.
            set => TriggerRemoteVMSType = int.Parse(value);
        }
        
        /// <summary>
        /// The metadata frame period defaults to 0, and the record-before and record-after windows
        /// default to 3. The class stores these numbers without interpreting them.
        /// </summary>
        public float TriggerRemoteMetadataFramePeriod = DefaultTriggerRemoteMetadataFramePeriod;
        [DefaultValue(DefaultTriggerRemoteMetadataFramePeriod)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteMetadataFramePeriod", "SettingsNameAnalyticsStreamingServerTriggerRemoteMetadataFramePeriod")]
        [XmlIgnore]
        public float triggerRemoteMetadataFramePeriod
        {
            get => TriggerRemoteMetadataFramePeriod;
            set => TriggerRemoteMetadataFramePeriod = value;
        }

        public float TriggerRemoteRecordBeforeEvent = DefaultTriggerRemoteRecordBeforeEvent;
        [DefaultValue(DefaultTriggerRemoteRecordBeforeEvent)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteRecordBeforeEvent", "SettingsNameAnalyticsStreamingServerTriggerRemoteRecordBeforeEvent")]
        [XmlIgnore]
        public float triggerRemoteRecordBeforeEvent
        {
            get => TriggerRemoteRecordBeforeEvent;
            set => TriggerRemoteRecordBeforeEvent = value;
        }

        public float TriggerRemoteRecordAfterEvent = DefaultTriggerRemoteRecordAfterEvent;
        [DefaultValue(DefaultTriggerRemoteRecordAfterEvent)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerTriggerRemoteRecordAfterEvent", "SettingsNameAnalyticsStreamingServerTriggerRemoteRecordAfterEvent")]
        [XmlIgnore]
        public float triggerRemoteRecordAfterEvent
        {
            get => TriggerRemoteRecordAfterEvent;
            set => TriggerRemoteRecordAfterEvent = value;
        }

        /// <summary>
        /// Defaults to 0. The value is stored and compared as given, with no lower or upper bound.
        /// </summary>
        public int MaxFPSMetadata = DefaultMaxFPSMetadata;
        [DefaultValue(DefaultMaxFPSMetadata)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerMaxFPSMetadata", "SettingsNameAnalyticsStreamingServerMaxFPSMetadata")]
        [XmlIgnore]
        public int maxFPSMetadata
        {
            get => MaxFPSMetadata;
            set => MaxFPSMetadata = value;
        }

        public bool DisablePrivacyFilling = DefaultDisablePrivacyFilling;

        /// <summary>
        /// A plain flag, compared directly in IsEquals.
        /// </summary>
        public bool DisableSVGServer = DefaultDisableSVGServer;
        [DefaultValue(DefaultDisableSVGServer)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerDisableSVGServer", "SettingsNameAnalyticsStreamingServerDisableSVGServer")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool disableSVGServer
        {
            get => DisableSVGServer;
            set => DisableSVGServer = value;
        }

        /// <summary>
        /// A plain flag. IsEquals counts a change to it as a difference like any other field.
        /// </summary>
        public bool StandaloneMode = DefaultStandaloneMode;
        [DefaultValue(DefaultStandaloneMode)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionAnalyticsStreamingServerStandaloneMode", "SettingsNameAnalyticsStreamingServerStandaloneMode")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool standaloneMode
        {
            get => StandaloneMode;
            set => StandaloneMode = value;
        }

        /// <summary>
        /// A plain flag. This class only stores it and does not act on it.
        /// </summary>
        public bool SetSystemTime = DefaultSetSystemTime;
        [DefaultValue(DefaultSetSystemTime)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategory", "SettingsDescriptionSetSystemTime", "SettingsNameSetSystemTime")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool setSystemTime
        {
            get => SetSystemTime;
            set => SetSystemTime = value;
        }

        /// <summary>
        /// FilterParameter is a nested object, serialized as its own element. The five properties
        /// below read and write that object directly, which is why Clone must replace it for edits
        /// on a copy to stay separate.
        /// </summary>
        public MetadataFilterParameter FilterParameter = new MetadataFilterParameter();
        /// <summary>
        /// DefaultValue(true) only marks true as the grid default. The actual starting value is
        /// whatever MetadataFilterParameter sets; if that differs, the grid shows the value as
        /// changed.
        /// </summary>
        [DefaultValue(true)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryFilterParameter", "SettingsDescriptionAnalyticsStreamingServerPreAlarmObjects", "SettingsNameAnalyticsStreamingServerPreAlarmObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool preAlarmObjects
        {
            get => FilterParameter.PreAlarmObjects;
            set => FilterParameter.PreAlarmObjects = value;
        }

        [DefaultValue(true)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryFilterParameter", "SettingsDescriptionAnalyticsStreamingServerSleepingObjects", "SettingsNameAnalyticsStreamingServerSleepingObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool sleepingObjects
        {
            get => FilterParameter.SleepingObjects;
            set => FilterParameter.SleepingObjects = value;
        }

        [DefaultValue(true)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryFilterParameter", "SettingsDescriptionAnalyticsStreamingServerObjectTraces", "SettingsNameAnalyticsStreamingServerObjectTraces")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool objectTraces
        {
            get => FilterParameter.ObjectTraces;
            set => FilterParameter.ObjectTraces = value;
        }

        [DefaultValue(true)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryFilterParameter", "SettingsDescriptionAnalyticsStreamingServerDetectionZones", "SettingsNameAnalyticsStreamingServerDetectionZones")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool detectionZones
        {
            get => FilterParameter.DetectionZones;
            set => FilterParameter.DetectionZones = value;
        }

        [DefaultValue(true)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryFilterParameter", "SettingsDescriptionAnalyticsStreamingServerShowDiagnosticInfo", "SettingsNameAnalyticsStreamingServerShowDiagnosticInfo")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showDiagnosticInfo
        {
            get => FilterParameter.ShowDiagnosticInfo;
            set => FilterParameter.ShowDiagnosticInfo = value;
        }

        /// <summary>
        /// Groups a username and an encrypted password under their own grid category. Both values
        /// live in the nested object, not in this class.
        /// </summary>
        public MilestoneAnalyticsEvent MilestoneAnalyticsEvent = new MilestoneAnalyticsEvent();

        [DefaultValue("")]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryMilestoneAnalyticsEvent", "SettingsDescriptionAnalyticsStreamingServerMilestoneAnalyticsEventUsername", "SettingsNameAnalyticsStreamingServerMilestoneAnalyticsEventUsernamee")]
        [XmlIgnore]
        public string milestoneAnalyticsEventUsername
        {
            get => MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername;
            set => MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername = value;
        }

        [DefaultValue("")]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryMilestoneAnalyticsEvent", "SettingsDescriptionAnalyticsStreamingServerMilestoneAnalyticsEventPassword", "SettingsNameAnalyticsStreamingServerMilestoneAnalyticsEventPassword")]
        [PasswordPropertyText(true)]
        [XmlIgnore]
        public string milestoneAnalyticsEventPassword
        {
            // Same masking rule as the other passwords, applied to the nested event password.
            get => string.IsNullOrEmpty(MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword) ? "" : ServicesSettings.passwordShort;
            // Encrypted on entry. IsEquals decrypts it and checks it against the event username.
            set => MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword = AES.EncryptPasswordString(value);
        }
        
        /// <summary>
        /// The four properties below forward to this nested object and share its storage, as with
        /// FilterParameter.
        /// </summary>
        public MilestoneMetadata MilestoneMetadata = new MilestoneMetadata();

        [DefaultValue(false)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryMilestoneMetadata", "SettingsDescriptionAnalyticsStreamingServerMetadataActive", "SettingsNameAnalyticsStreamingServerMetadataActive")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool milestoneMetadataActive
        {
            get => MilestoneMetadata.MilestoneMetadataServerActive;
            set => MilestoneMetadata.MilestoneMetadataServerActive = value;
        }

        /// <summary>
        /// 52123 is only the grid's default marker. The stored port starts at whatever
        /// MilestoneMetadata initializes.
        /// </summary>
        [DefaultValue(52123)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryMilestoneMetadata", "SettingsDescriptionAnalyticsStreamingServerMetadataPort", "SettingsNameAnalyticsStreamingServerMetadataPort")]
        [XmlIgnore]
        public int milestoneMetadataPort
        {
            get => MilestoneMetadata.MilestoneMetadataPort;
            set => MilestoneMetadata.MilestoneMetadataPort = value;
        }

        [DefaultValue("")]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryMilestoneMetadata", "SettingsDescriptionAnalyticsStreamingServerMetadataPassword", "SettingsNameAnalyticsStreamingServerMetadataPassword")]
        [PasswordPropertyText(true)]
        [XmlIgnore]
        public string milestoneMetadataPassword
        {
            get => string.IsNullOrEmpty(MilestoneMetadata.MilestoneMetadataPassword) ? "" : ServicesSettings.passwordShort;
            // Encrypted on entry. IsEquals checks this password with an empty username.
            set => MilestoneMetadata.MilestoneMetadataPassword = AES.EncryptPasswordString(value);
        }

        /// <summary>
        /// No TypeConverter is given. The grid's standard enum handling lists the
        /// MilestoneMetadataType values.
        /// </summary>
        [DefaultValue(MilestoneMetadataType.OnvifMetadata)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryMilestoneMetadata", "SettingsDescriptionAnalyticsStreamingServerMetadataType", "SettingsNameAnalyticsStreamingServerMetadataType")]
        [XmlIgnore]
        public MilestoneMetadataType milestoneMetadataType
        {
            get => MilestoneMetadata.MilestoneMetadataType;
            set => MilestoneMetadata.MilestoneMetadataType = value;
        }

        /// <summary>
        /// CameraMetadataReceiver holds the netterm credentials, the TLS and certificate options
        /// and the camera list. The properties below all forward to it.
        /// </summary>
        public CameraMetadataReceiver CameraMetadataReceiver = new CameraMetadataReceiver();
        [DefaultValue("admin")]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryACAPMetadataReceiver", "SettingsDescriptionAnalyticsStreamingServerNettermUserName", "SettingsNameAnalyticsStreamingServerNettermUserName")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string nettermUserName
        {
            get => CameraMetadataReceiver.NettermUserName;
            set => CameraMetadataReceiver.NettermUserName = value;
        }

        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryACAPMetadataReceiver", "SettingsDescriptionAnalyticsStreamingServerNettermPassword", "SettingsNameAnalyticsStreamingServerNettermPassword")]
        [PasswordPropertyText(true)]
        [XmlIgnore]
        public string nettermPassword
        {
            // Returns an empty string when NettermPassword is empty, and
            // ServicesSettings.passwordShort otherwise.
            get => string.IsNullOrEmpty(CameraMetadataReceiver.NettermPassword) ? "" : string.IsNullOrEmpty(CameraMetadataReceiver.NettermPassword) ? "" : ServicesSettings.passwordShort;
            // Unlike the other password setters, this one stores the typed text unchanged.
            // IsEquals applies the password rules to that raw text and then replaces it with
            // AES.CreateHashedPassword output.
            set => CameraMetadataReceiver.NettermPassword = value;
        }

        [DefaultValue(true)]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryACAPMetadataReceiver", "SettingsDescriptionAcceptSelfSignedCertificate", "SettingsNameAcceptSelfSignedCertificate")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool acceptSelfSignedCertificate
        {
            get => CameraMetadataReceiver.AcceptSelfSignedCertificate;
            set => CameraMetadataReceiver.AcceptSelfSignedCertificate = value;
        }

        /// <summary>
        /// The protocols are kept as one space-separated string. IsEquals compares it as exact
        /// text, so "Tls12 Tls" and "Tls Tls12" count as different.
        /// </summary>
        [DefaultValue("Tls Tls11 Tls12")]
        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryACAPMetadataReceiver", "SettingsDescriptionDeviceServerUseTLSProtocols", "SettingsNameDeviceServerUseTLSProtocols")]
        [TypeConverter(typeof(TLSProtocolsConverter))]
        [XmlIgnore]
        public string tlsProtocols
        {
            get => CameraMetadataReceiver.TlsProtocols;
            set => CameraMetadataReceiver.TlsProtocols = value;
        }

        [GlobalizedProperty("SettingsAnalyticsStreamingServerCategoryACAPMetadataReceiver", "SettingsDescriptionAnalyticsStreamingServerACAPCameraList", "SettingsNameAnalyticsStreamingServerACAPCameraList")]
        [XmlIgnore]
        public List<Camera> cameraList
        {
            // The getter hands out the list object itself, not a copy, so changes made through it
            // go straight into CameraMetadataReceiver.
            get => CameraMetadataReceiver.CameraList;
            set => CameraMetadataReceiver.CameraList = value;
        }

        /// <summary>
        /// Returns false when this instance counts as changed relative to settings. Returns true
        /// when it matches, or when a check rejected it; valid tells those two true cases apart.
        /// Checks run in a fixed order and the first decisive one returns: the encryption upgrade,
        /// the five password groups named in ServicesSettings.password, ServerIP validation, plain
        /// field comparisons, then the camera list. The method can modify this instance.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // valid starts true. It turns false only when a password rule fails, or through
            // CheckValidIpOrDns when ServerIP is invalid.
            valid = true;

            // This branch reads the other instance's CryptoInfo but rewrites this instance's
            // passwords, CryptoInfo and Version. It then returns false, so the upgrade counts as a
            // change whatever the other fields hold.
            if (settings.CryptoInfo == ServicesSettings.CryptoInfo.None)
            {
                // The second argument is AES.IsBase64(Password), so this password is handled
                // according to whether it already looks Base64. The calls below always pass
                // true instead.
                Password = AES.EncryptPasswordString(Password, AES.IsBase64(Password));
                HttpUserPassword = AES.EncryptPasswordString(HttpUserPassword, true);
                MilestoneMetadata.MilestoneMetadataPassword = AES.EncryptPasswordString(MilestoneMetadata.MilestoneMetadataPassword, true);
                MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword = AES.EncryptPasswordString(MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword, true);

                // With EncType1 set, passing this instance as the argument of a later call no
                // longer takes this branch.
                CryptoInfo = ServicesSettings.CryptoInfo.EncType1;

                // Takes the version from ServicesSettings, so the upgraded instance records that
                // version.
                Version = ServicesSettings.version;

                return false;
            }

            // The server password is checked only when ServicesSettings.password contains the
            // SettingsNamePassword resource text. Otherwise Password is neither checked nor
            // compared anywhere in this method.
            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNamePassword))
            {
                // The stored value is encrypted, so it is decrypted before MeetPasswordGuidelines
                // sees it, along with the username and the resource name.
                if (!ServicesSettings.MeetPasswordGuidelines(UserName, AES.DecryptPasswordString(Password), ServiceManager.Properties.Resources.SettingsNamePassword))
                {
                    // Returning true with valid false skips every later check, so one rejected
                    // password leaves the rest of the settings unexamined.
                    valid = false;
                    return true;
                }

                // Compared as stored text. If equal, checking goes on to the next password group.
                if (Password != settings.Password)
                    return false;
            }

            // Same pattern for the HTTP password, checked against HttpUserName.
            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerHttpUserPassword))
            {
                if (!ServicesSettings.MeetPasswordGuidelines(HttpUserName, AES.DecryptPasswordString(HttpUserPassword), ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerHttpUserPassword))
                {
                    valid = false;
                    return true;
                }

                // HttpUserPassword is compared again among the plain comparisons below, so a
                // change to it is found even when this block is skipped.
                if (HttpUserPassword != settings.HttpUserPassword)
                    return false;
            }

            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerMetadataPassword))
            {
                // No username belongs to the metadata password, so string.Empty is passed in its
                // place.
                if (!ServicesSettings.MeetPasswordGuidelines(string.Empty, AES.DecryptPasswordString(MilestoneMetadata.MilestoneMetadataPassword), ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerMetadataPassword))
                {
                    valid = false;
                    return true;
                }

                if (MilestoneMetadata.MilestoneMetadataPassword != settings.MilestoneMetadata.MilestoneMetadataPassword)
                    return false;
            }

            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerMilestoneAnalyticsEventPassword))
            {
                // The event password is checked against the event username stored in the same
                // nested object.
                if (!ServicesSettings.MeetPasswordGuidelines(MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername, AES.DecryptPasswordString(MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword), ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerMilestoneAnalyticsEventPassword))
                {
                    valid = false;
                    return true;
                }

                if (MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword != settings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword)
                    return false;
            }

            // The netterm block ends the method whenever its name is present. The raw password
            // goes to MeetPasswordGuidelines without decryption, because its setter stored it
            // unencrypted.
            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerNettermPassword))
            {
                if (!ServicesSettings.MeetPasswordGuidelines(CameraMetadataReceiver.NettermUserName, CameraMetadataReceiver.NettermPassword, ServiceManager.Properties.Resources.SettingsNameAnalyticsStreamingServerNettermPassword))
                {
                    valid = false;
                    return true;
                }

                // On success the password is replaced with its hash, and false is returned without
                // comparing any other field.
                CameraMetadataReceiver.NettermPassword = AES.CreateHashedPassword(CameraMetadataReceiver.NettermPassword);
                return false;
            }

            // ServerIP is the only field validated, and only when it differs. CheckValidIpOrDns
            // returns the host name type and writes the validity straight into valid.
            if (ServerIP != settings.ServerIP)
            {
                var ipType = ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);

                if (!valid)
                {
                    // For an address classified as IPv4 or IPv6, string.Format puts that type into
                    // the message. Anything else, such as a DNS name, gets the host name message.
                    if (ipType == UriHostNameType.IPv4 || ipType == UriHostNameType.IPv6)
                        System.Windows.Forms.MessageBox.Show(string.Format(ServiceManager.Properties.Resources.IPAddressInvalid, ipType), ServiceManager.Properties.Resources.SettingsNameServerIP, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    else
                        System.Windows.Forms.MessageBox.Show(ServiceManager.Properties.Resources.HostNameInvalid, ServiceManager.Properties.Resources.SettingsNameServerIP, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // true with valid false signals a rejection, as with the password rules. A
                    // changed address that is valid falls through to return false as a change.
                    return true;
                }

                return false;
            }

            // From here on, fields are compared one by one and false is returned at the first
            // difference. Order matters only for which comparison runs first.
            if (ServerPort != settings.ServerPort)
                return false;

            if (UserName != settings.UserName)
                return false;

            if (HttpUserPassword != settings.HttpUserPassword)
                return false;

            if (StreamingBasePort != settings.StreamingBasePort)
                return false;

            if (HttpBindAddress != settings.HttpBindAddress)
                return false;

            if (HttpServerPort != settings.HttpServerPort)
                return false;

            if (HttpStreamingBasePort != settings.HttpStreamingBasePort)
                return false;

            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize)
                return false;

            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize)
                return false;

            if (TriggerRemoteAddress != settings.TriggerRemoteAddress)
                return false;

            if (TriggerRemotePort != settings.TriggerRemotePort)
                return false;

            if (EnableTriggerOnActivityOrAlarm != settings.EnableTriggerOnActivityOrAlarm)
                return false;

            if (TriggerRemoteAlarm != settings.TriggerRemoteAlarm)
                return false;

            if (TriggerRemoteActivity != settings.TriggerRemoteActivity)
                return false;

            // Compared as ints, so "007" and "7" entered in the grid end up equal.
            if (TriggerRemoteVMSType != settings.TriggerRemoteVMSType)
                return false;

            // These two comparisons go through the grid properties. Those read the same float
            // fields, so the result matches a field comparison.
            if (triggerRemoteMetadataFramePeriod != settings.triggerRemoteMetadataFramePeriod)
                return false;

            if (triggerRemoteRecordBeforeEvent != settings.triggerRemoteRecordBeforeEvent)
                return false;

            if (TriggerRemoteRecordAfterEvent != settings.TriggerRemoteRecordAfterEvent)
                return false;

            if (MaxFPSMetadata != settings.MaxFPSMetadata)
                return false;

            if (DisableSVGServer != settings.DisableSVGServer)
                return false;
            
            if (StandaloneMode != settings.StandaloneMode)
                return false;

            if (SetSystemTime != settings.SetSystemTime)
                return false;

            // The nested filter flags are compared by value, not by object reference, so a cloned
            // FilterParameter with equal flags counts as unchanged.
            if (FilterParameter.PreAlarmObjects != settings.FilterParameter.PreAlarmObjects)
                return false;

            if (FilterParameter.SleepingObjects != settings.FilterParameter.SleepingObjects)
                return false;

            if (FilterParameter.ObjectTraces != settings.FilterParameter.ObjectTraces)
                return false;

            if (FilterParameter.DetectionZones != settings.FilterParameter.DetectionZones)
                return false;

            if (FilterParameter.ShowDiagnosticInfo != settings.FilterParameter.ShowDiagnosticInfo)
                return false;

            // Only the event username is compared here. The event password is compared only inside
            // its ServicesSettings.password block.
            if (MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername != settings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername)
                return false;

            if (MilestoneMetadata.MilestoneMetadataServerActive != settings.MilestoneMetadata.MilestoneMetadataServerActive)
                return false;

            if (MilestoneMetadata.MilestoneMetadataPort != settings.MilestoneMetadata.MilestoneMetadataPort)
                return false;

            if (MilestoneMetadata.MilestoneMetadataType != settings.MilestoneMetadata.MilestoneMetadataType)
                return false;

            // Only the netterm username is compared here. The netterm password is handled only in
            // its own block above.
            if (CameraMetadataReceiver.NettermUserName != settings.CameraMetadataReceiver.NettermUserName)
                return false;

            if (CameraMetadataReceiver.AcceptSelfSignedCertificate != settings.CameraMetadataReceiver.AcceptSelfSignedCertificate)
                return false;

            if (CameraMetadataReceiver.TlsProtocols != settings.CameraMetadataReceiver.TlsProtocols)
                return false;

            // Lists of different length count as a change at once. Two empty lists skip the loop
            // and end in true.
            if (CameraMetadataReceiver.CameraList.Count == settings.CameraMetadataReceiver.CameraList.Count)
            {
                foreach (var item in CameraMetadataReceiver.CameraList)
                {
                    // Each camera is paired with the entry at the position IndexOf finds for it in
                    // this list. Only a CompareTo result of -1 counts as a difference; 0 or 1
                    // counts as a match.
                    if (item.CompareTo(settings.CameraMetadataReceiver.CameraList[CameraMetadataReceiver.CameraList.IndexOf(item)]) == -1)
                        return false;
                }
            }
            else
                return false;

            // Reached only when no check above found a difference or a rejection, so valid is
            // still true here.
            return true;
        }

        public object Clone()
        {
            // MemberwiseClone copies every field, which would leave the four nested objects shared
            // between original and copy. The lines below replace each one with its own clone.
            var settings = (ServiceSettings)MemberwiseClone();
            // The as cast yields null if a nested Clone returns another type, leaving that field
            // null in the copy.
            settings.FilterParameter = FilterParameter.Clone() as MetadataFilterParameter;
            settings.MilestoneAnalyticsEvent = MilestoneAnalyticsEvent.Clone() as MilestoneAnalyticsEvent;
            settings.MilestoneMetadata = MilestoneMetadata.Clone() as MilestoneMetadata;
            // The camera list travels inside CameraMetadataReceiver and is not copied separately
            // here.
            settings.CameraMetadataReceiver = CameraMetadataReceiver.Clone() as CameraMetadataReceiver;
            // Returned as object to satisfy ICloneable, so callers cast the result back to
            // ServiceSettings.
            return settings;
        }
    }
}
