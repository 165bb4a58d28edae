/*
 * Holds one tracker service's configuration as public fields that start from named constant
 * defaults. Each field is mirrored by a lower-camel-case property carrying component-model
 * attributes for display and editing. XML serialization sees only the fields, because every
 * property is marked XmlIgnore, so each value is persisted once. All wrappers pass values straight
 * through except the password wrapper, which stores an encrypted string and only ever reports a
 * placeholder. IsEquals compares this instance with another field by field; along the way it can
 * upgrade this instance's password encryption and version, and it validates the password and
 * server address. Clone returns a shallow copy.
 */
namespace Tracker3D {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ServiceManager;
    using System.Windows.Forms;
    using ServiceManager.Properties;
    using System.Linq;

    /// <summary>
    /// Each setting exists twice: a PascalCase public field that holds the value, and a lower-case
    /// property with no storage of its own that reads and writes that field. Editing either one
    /// changes the same value.
    /// </summary>
    public class ServiceSettings : GlobalizedSettings, ICloneable {
        /// <summary>
        /// Version and LastChange start empty. IsEquals overwrites Version with
        /// ServicesSettings.version when it upgrades the password encryption.
        /// </summary>
        public const string DefaultFileVersion = "";
        public const string DefaultLastChange = "";

        /// <summary>
        /// A new instance points at a server on the loopback address, so the server is on the same
        /// machine unless changed. The subsystem server further down has its own port, separate
        /// from this one.
        /// </summary>
        public const string DefaultServerIP = "127.0.0.1";
        public const int DefaultServerPort = 15004;

        /// <summary>
        /// With no stored password, the password property reads back as empty rather than showing
        /// the placeholder.
        /// </summary>
        public const string DefaultUserName = "tracker3D1";
        public const string DefaultPassword = "";

        public const int DefaultStreamingBasePort = 10000;
        public const long DefaultBaseLogFileMaxSize = 10;
        public const long DefaultRollingLogFileMaxSize = 5;

        /// <summary>
        /// The float defaults are written as casts of double literals. Both 4.0 and 2.0 are exactly
        /// representable as floats, so the cast changes nothing, which matters because IsEquals
        /// compares these values exactly.
        /// </summary>
        public const float DefaultToleranceDistance = (float) 4.0;
        public const float DefaultToleranceTrace = (float) 2.0;
        public const bool DefaultUseActuell3DObjMapCmd = true;
        public const int DefaultToleranceUpdate3D = 2;

        public const bool DefaultHandoverDome = false;

        public const bool DefaultShowSystemObjects = true;

        public const bool DefaultShowNoCriticalObjects = false;
        public const bool DefaultShowNoCriticalObjectsBySitePlan = false;
        public const bool DefaultSitePlanDetectionWithActuellObject = false;
        public const bool DefaultSitePlanDetectionWithSystemObject = true;
        public const bool DefaultAlertDetectionWithSystemObject = true;

        public const int DefaultBestObjectActiveTimeout = 0;

        public const bool DefaultBestObjectSurfaceCheck = false;

        public const bool DefaultLeftDetObjActive = false;
        public const int DefaultLeftDetObjTimeout = 1000;

        /// <summary>
        /// The subsystem server port, 19004, is independent of ServerPort, 15004. IsEquals checks
        /// each one on its own, so changing either counts as a difference.
        /// </summary>
        public const int DefaultSubsystemServerPort = 19004;
        public const bool DefaultSoapTcpObjectServer = false;
        public const bool DefaultSoapTcpTxNoCriticalObjects = false;
        public const bool DefaultSoapTcpTx2DObjects = true;
        public const bool DefaultSoapTcpTx3DObjects = false;

        /// <summary>
        /// The 2D and 3D update tolerances for the object server are separate values with very
        /// different defaults, 2048 and 2. Each has its own field, property and comparison.
        /// </summary>
        public const int DefaultSoapTcpToleranceUpdate2D = 2048;
        public const int DefaultSoapTcpToleranceUpdate3D = 2;
        /// <summary>
        /// A null constant is allowed here because string is a reference type. The matching
        /// DefaultValue attribute therefore also carries null, and IsEquals treats two null values
        /// as equal.
        /// </summary>
        public const string DefaultForcedStreamingLocalIP = null;
        public const bool DefaultSetSystemTime = false;

        /// <summary>
        /// An instance whose CryptoInfo is still None makes IsEquals take its encryption-upgrade
        /// branch when it is passed as the argument. This includes an instance read from XML that
        /// lacks this element, since the serializer keeps the initializer for missing elements.
        /// </summary>
        public const ServicesSettings.CryptoInfo DefaultCryptoInfo = ServicesSettings.CryptoInfo.None;

        /// <summary>
        /// XmlSerializer writes and reads public fields by name, so these fields form the persisted
        /// format. Renaming one changes the element name in saved files.
        /// </summary>
        public string Version = DefaultFileVersion;

        public string LastChange = DefaultLastChange;

        public string ServerIP = DefaultServerIP;
        public int ServerPort = DefaultServerPort;

        public string UserName = DefaultUserName;
        /// <summary>
        /// When set through the password property, this field holds the output of
        /// AES.EncryptPasswordString rather than the text the user typed.
        /// </summary>
        public string Password = DefaultPassword;

        public int StreamingBasePort = DefaultStreamingBasePort;
        public long BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;
        public long RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;

        /// <summary>
        /// ToleranceDistance and ToleranceTrace are the only float settings. IsEquals compares them
        /// with !=, so even a tiny rounding difference counts as a change.
        /// </summary>
        public float ToleranceDistance = DefaultToleranceDistance;
        public float ToleranceTrace = DefaultToleranceTrace;
        public bool UseActuell3DObjMapCmd = DefaultUseActuell3DObjMapCmd;
        public int ToleranceUpdate3D = DefaultToleranceUpdate3D;

        public bool HandoverDome = DefaultHandoverDome;

        public bool ShowSystemObjects = DefaultShowSystemObjects;
        public bool ShowNoCriticalObjects = DefaultShowNoCriticalObjects;
        public bool ShowNoCriticalObjectsBySitePlan = DefaultShowNoCriticalObjectsBySitePlan;
        public bool SitePlanDetectionWithActuellObject = DefaultSitePlanDetectionWithActuellObject;
        public bool SitePlanDetectionWithSystemObject = DefaultSitePlanDetectionWithSystemObject;
        public bool AlertDetectionWithSystemObject = DefaultAlertDetectionWithSystemObject;

        public int BestObjectActiveTimeout = DefaultBestObjectActiveTimeout;

        public bool BestObjectSurfaceCheck = DefaultBestObjectSurfaceCheck;

        public bool LeftDetObjActive = DefaultLeftDetObjActive;
        public int LeftDetObjTimeout = DefaultLeftDetObjTimeout;

        public int SubsystemServerPort = DefaultSubsystemServerPort;
        public bool SoapTcpObjectServer = DefaultSoapTcpObjectServer;
        public bool SoapTcpTxNoCriticalObjects = DefaultSoapTcpTxNoCriticalObjects;
        public bool SoapTcpTx2DObjects = DefaultSoapTcpTx2DObjects;
        public bool SoapTcpTx3DObjects = DefaultSoapTcpTx3DObjects;

        public int SoapTcpToleranceUpdate2D = DefaultSoapTcpToleranceUpdate2D;
        public int SoapTcpToleranceUpdate3D = DefaultSoapTcpToleranceUpdate3D;
        /// <summary>
        /// May be null, which is also its default. String comparison and the shallow Clone both
        /// handle null without special cases.
        /// </summary>
        public string ForcedStreamingLocalIP = DefaultForcedStreamingLocalIP;
        public bool SetSystemTime = DefaultSetSystemTime;

        /// <summary>
        /// This is the only field without a wrapper property. A property grid lists properties, not
        /// fields, so the encryption marker never appears for editing and is changed only in code,
        /// as IsEquals does.
        /// </summary>
        public ServicesSettings.CryptoInfo CryptoInfo = DefaultCryptoInfo;

        /// <summary>
        /// ReadOnly(true) lets a property grid show the version without letting the user edit it.
        /// The setter still works for code that assigns to it.
        /// </summary>
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string version {
            set { this.Version = value; }
            get { return this.Version; }
        }

        /// <summary>
        /// Like version, this is display-only in a grid but assignable from code. LastChange is not
        /// among the fields IsEquals compares.
        /// </summary>
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionVersionLastChange", "SettingsNameVersionLastChange")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string lastChange {
            set { this.LastChange = value; }
            get { return this.LastChange; }
        }

        /// <summary>
        /// Each wrapper's DefaultValue matches the constant that initializes its field. A property
        /// grid uses it to tell changed values from defaults and to offer a reset, so keep the
        /// attribute and the field initializer pointing at the same constant when changing a
        /// default.
        /// </summary>
        [DefaultValue(DefaultServerIP)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string serverIP {
            set { this.ServerIP = value; }
            get { return this.ServerIP; }
        }

        /// <summary>
        /// Integer ports are stored unchecked. Nothing in this setter limits the range, so any int
        /// the grid converts is accepted.
        /// </summary>
        [DefaultValue(DefaultServerPort)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionServerPort", "SettingsNameServerPort")]
        [XmlIgnore]
        public int serverPort {
            set { this.ServerPort = value; }
            get { return this.ServerPort; }
        }

        [DefaultValue(DefaultUserName)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionUserName", "SettingsNameUserName")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string userName {
            set { this.UserName = value; }
            get { return this.UserName; }
        }

        /// <summary>
        /// PasswordPropertyText makes a property grid mask the text. The getter and setter below
        /// add a second layer, since the real value is never read back at all.
        /// </summary>
        [DefaultValue(DefaultPassword)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionPassword", "SettingsNamePassword")]
        [PasswordPropertyTextAttribute(true)]
        [XmlIgnore]
        public string password {
            // Every assignment is encrypted before storage, with false as the second argument.
            // This differs from IsEquals, which chooses that argument from AES.IsBase64.
            set { this.Password = AES.EncryptPasswordString(value, false); }
            get {
                // The getter never returns the stored ciphertext. It returns the fixed
                // ServicesSettings.passwordShort whenever any password is stored, and an empty
                // string when none is, so the displayed length says nothing about the real
                // password.
                if (!string.IsNullOrEmpty(this.Password)) return ServicesSettings.passwordShort;
                return "";
            }
        }

        [DefaultValue(DefaultStreamingBasePort)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DStreamingBasePort", "SettingsNameTracker3DStreamingBasePort")]
        [XmlIgnore]
        public int streamingBasePort {
            set { this.StreamingBasePort = value; }
            get { return this.StreamingBasePort; }
        }

        /// <summary>
        /// Both log size limits are long, matching their fields. The property only forwards the
        /// value, and no unit or bound is applied here.
        /// </summary>
        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public long baseLogFileMaxSize {
            set { this.BaseLogFileMaxSize = value; }
            get { return this.BaseLogFileMaxSize; }
        }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public long rollingLogFileMaxSize
        {
            set { this.RollingLogFileMaxSize = value; }
            get { return this.RollingLogFileMaxSize; }
        }

        /// <summary>
        /// Float properties accept whatever the grid converts. A user entry such as 4.05 is stored
        /// as the nearest float, and IsEquals then compares that stored value exactly.
        /// </summary>
        [DefaultValue(DefaultToleranceDistance)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DToleranceDistance", "SettingsNameTracker3DToleranceDistance")]
        [XmlIgnore]
        public float toleranceDistance {
            set { this.ToleranceDistance = value; }
            get { return this.ToleranceDistance; }
        }

        [DefaultValue(DefaultToleranceTrace)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DToleranceTrace", "SettingsNameTracker3DToleranceTrace")]
        [XmlIgnore]
        public float toleranceTrace {
            set { this.ToleranceTrace = value; }
            get { return this.ToleranceTrace; }
        }

        /// <summary>
        /// BoolConverter, from System.ComponentModel, converts between bool and its text form and
        /// offers true and false as the standard values, so the grid shows a drop-down for each
        /// bool setting that uses it.
        /// </summary>
        [DefaultValue(DefaultUseActuell3DObjMapCmd)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DUseActuell3DObjMapCmd", "SettingsNameTracker3DUseActuell3DObjMapCmd")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool useActuell3DObjMapCmd {
            set { this.UseActuell3DObjMapCmd = value; }
            get { return this.UseActuell3DObjMapCmd; }
        }

        [DefaultValue(DefaultToleranceUpdate3D)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DToleranceUpdate3D", "SettingsNameTracker3DToleranceUpdate3D")]
        [XmlIgnore]
        public int toleranceUpdate3D {
            set { this.ToleranceUpdate3D = value; }
            get { return this.ToleranceUpdate3D; }
        }

        [DefaultValue(DefaultHandoverDome)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DHandoverDome", "SettingsNameTracker3DHandoverDome")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool handoverDome {
            set { this.HandoverDome = value; }
            get { return this.HandoverDome; }
        }

        [DefaultValue(DefaultShowSystemObjects)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DShowSystemObjects", "SettingsNameTracker3DShowSystemObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showSystemObjects {
            set { this.ShowSystemObjects = value; }
            get { return this.ShowSystemObjects; }
        }

        [DefaultValue(DefaultShowNoCriticalObjects)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DShowNoCriticalObjects", "SettingsNameTracker3DShowNoCriticalObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showNoCriticalObjects {
            set { this.ShowNoCriticalObjects = value; }
            get { return this.ShowNoCriticalObjects; }
        }

        [DefaultValue(DefaultShowNoCriticalObjectsBySitePlan)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DShowNoCriticalObjectsBySitePlan", "SettingsNameTracker3DShowNoCriticalObjectsBySitePlan")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool showNoCriticalObjectsBySitePlan {
            set { this.ShowNoCriticalObjectsBySitePlan = value; }
            get { return this.ShowNoCriticalObjectsBySitePlan; }
        }

        [DefaultValue(DefaultSitePlanDetectionWithActuellObject)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSitePlanDetectionWithActuellObject", "SettingsNameTracker3DSitePlanDetectionWithActuellObject")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool sitePlanDetectionWithActuellObject {
            set { this.SitePlanDetectionWithActuellObject = value; }
            get { return this.SitePlanDetectionWithActuellObject; }
        }

        [DefaultValue(DefaultSitePlanDetectionWithSystemObject)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSitePlanDetectionWithSystemObject", "SettingsNameTracker3DSitePlanDetectionWithSystemObject")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool sitePlanDetectionWithSystemObject {
            set { this.SitePlanDetectionWithSystemObject = value; }
            get { return this.SitePlanDetectionWithSystemObject; }
        }

        [DefaultValue(DefaultAlertDetectionWithSystemObject)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DAlertDetectionWithSystemObject", "SettingsNameTracker3DAlertDetectionWithSystemObject")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool alertDetectionWithSystemObject {
            set { this.AlertDetectionWithSystemObject = value; }
            get { return this.AlertDetectionWithSystemObject; }
        }

        /// <summary>
        /// Stored as a plain int with no range check here. The default is 0.
        /// </summary>
        [DefaultValue(DefaultBestObjectActiveTimeout)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DBestObjectActiveTimeout", "SettingsNameTracker3DBestObjectActiveTimeout")]
        [XmlIgnore]
        public int bestObjectActiveTimeout {
            set { this.BestObjectActiveTimeout = value; }
            get { return this.BestObjectActiveTimeout; }
        }

        [DefaultValue(DefaultBestObjectSurfaceCheck)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DBestObjectSurfaceCheck", "SettingsNameTracker3DBestObjectSurfaceCheck")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool bestObjectSurfaceCheck {
            set { this.BestObjectSurfaceCheck = value; }
            get { return this.BestObjectSurfaceCheck; }
        }

        [DefaultValue(DefaultLeftDetObjActive)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DLeftDetObjActive", "SettingsNameTracker3DLeftDetObjActive")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool leftDetObjActive {
            set { this.LeftDetObjActive = value; }
            get { return this.LeftDetObjActive; }
        }

        /// <summary>
        /// Stored as a plain int. The default, 1000, comes from DefaultLeftDetObjTimeout, and no
        /// unit conversion happens in this class.
        /// </summary>
        [DefaultValue(DefaultLeftDetObjTimeout)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DLeftDetObjTimeout", "SettingsNameTracker3DLeftDetObjTimeout")]
        [XmlIgnore]
        public int leftDetObjTimeout {
            set { this.LeftDetObjTimeout = value; }
            get { return this.LeftDetObjTimeout; }
        }

        [DefaultValue(DefaultSubsystemServerPort)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSubsystemServerPort", "SettingsNameTracker3DSubsystemServerPort")]
        [XmlIgnore]
        public int subsystemServerPort {
            set { this.SubsystemServerPort = value; }
            get { return this.SubsystemServerPort; }
        }

        [DefaultValue(DefaultSoapTcpObjectServer)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSoapTcpObjectServer", "SettingsNameTracker3DSoapTcpObjectServer")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool soapTcpObjectServer {
            set { this.SoapTcpObjectServer = value; }
            get { return this.SoapTcpObjectServer; }
        }

        [DefaultValue(DefaultSoapTcpTxNoCriticalObjects)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSoapTcpTxNoCriticalObjects", "SettingsNameTracker3DSoapTcpTxNoCriticalObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool soapTcpTxNoCriticalObjects {
            set { this.SoapTcpTxNoCriticalObjects = value; }
            get { return this.SoapTcpTxNoCriticalObjects; }
        }

        [DefaultValue(DefaultSoapTcpTx2DObjects)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSoapTcpTx2DObjects", "SettingsNameTracker3DSoapTcpTx2DObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool soapTcpTx2DObjects
        {
            set { this.SoapTcpTx2DObjects = value; }
            get { return this.SoapTcpTx2DObjects; }
        }

        [DefaultValue(DefaultSoapTcpTx3DObjects)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSoapTcpTx3DObjects", "SettingsNameTracker3DSoapTcpTx3DObjects")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool soapTcpTx3DObjects {
            set { this.SoapTcpTx3DObjects = value; }
            get { return this.SoapTcpTx3DObjects; }
        }

        [DefaultValue(DefaultSoapTcpToleranceUpdate2D)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSoapTcpToleranceUpdate2D", "SettingsNameTracker3DSoapTcpToleranceUpdate2D")]
        [XmlIgnore]
        public int soapTcpToleranceUpdate2D {
            set { this.SoapTcpToleranceUpdate2D = value; }
            get { return this.SoapTcpToleranceUpdate2D; }
        }

        [DefaultValue(DefaultSoapTcpToleranceUpdate3D)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DSoapTcpToleranceUpdate3D", "SettingsNameTracker3DSoapTcpToleranceUpdate3D")]
        [XmlIgnore]
        public int soapTcpToleranceUpdate3D {
            set { this.SoapTcpToleranceUpdate3D = value; }
            get { return this.SoapTcpToleranceUpdate3D; }
        }

        /// <summary>
        /// Uses the same AutoStringConverter as serverIP and userName. A null value passes through
        /// the getter and setter unchanged.
        /// </summary>
        [DefaultValue(DefaultForcedStreamingLocalIP)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionTracker3DForcedStreamingLocalIP", "SettingsNameTracker3DForcedStreamingLocalIP")]
        [TypeConverter(typeof(AutoStringConverter))]
        [XmlIgnore]
        public string forcedStreamingLocalIP {
            set { this.ForcedStreamingLocalIP = value; }
            get { return this.ForcedStreamingLocalIP; }
        }

        /// <summary>
        /// Like the other bool settings, this one is shown with BoolConverter and compared in
        /// IsEquals.
        /// </summary>
        [DefaultValue(DefaultSetSystemTime)]
        [GlobalizedProperty("SettingsTracker3DCategory", "SettingsDescriptionSetSystemTime", "SettingsNameSetSystemTime")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore]
        public bool setSystemTime {
            set { this.SetSystemTime = value; }
            get { return this.SetSystemTime; }
        }

        /// <summary>
        /// The argument must not be null, because its CryptoInfo is read first. The result is false
        /// as soon as a reason is found to treat the two as different; that includes the case where
        /// this method has just modified this instance. The result is true either when every
        /// compared field matches or when validation failed, and only valid separates those two
        /// cases. The method also has side effects on this, not just on the result.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // valid stays true unless the password guideline check or the server address check
            // fails; both of those are the only paths that clear it.
            valid = true;
            // The upgrade is triggered by the argument's CryptoInfo, but it is applied to this
            // instance. For example, if the argument has CryptoInfo None, this.Password is
            // re-encrypted, this becomes EncType1 with the current version, and false is returned
            // with valid still true, without comparing any other field.
            if (settings.CryptoInfo == ServicesSettings.CryptoInfo.None) {
                // The second argument becomes true when the current Password passes AES.IsBase64
                // and false otherwise. The conditional expression just yields that same bool.
                this.Password = AES.EncryptPasswordString(this.Password, AES.IsBase64(this.Password) ? true : false);
                this.CryptoInfo = ServicesSettings.CryptoInfo.EncType1;
                // Stamping the current version here means a later save records the encryption
                // upgrade together with the version that performed it.
                this.Version = ServicesSettings.version;
                return false;
            }
            // The password checks run only when ServicesSettings.password contains the localized
            // SettingsNamePassword resource text. Otherwise no later step compares Password, so a
            // password difference alone returns true.
            if (ServicesSettings.password.Contains(Resources.SettingsNamePassword)) {
                // The guideline check sees the decrypted password together with the user name. On
                // failure the method stops: valid becomes false and the true result does not mean
                // the two instances match.
                if (!ServicesSettings.MeetPasswordGuidelines(this.UserName, AES.DecryptPasswordString(this.Password), Resources.SettingsNamePassword)) {
                    valid = false;
                    return true;
                }
                // Compares the stored strings directly, in the form they are kept in the fields,
                // without decrypting either one.
                if (this.Password != settings.Password) {
                    return false;
                }
            }
            // The address is validated only when it differs from the argument's. An unchanged
            // address, even if malformed, goes on to the remaining comparisons.
            if (this.ServerIP != settings.ServerIP) {
                UriHostNameType hostType;
                // CheckValidIpOrDns both classifies the host and sets valid through its out
                // parameter, replacing the true assigned at the start.
                hostType = ServicesSettings.CheckValidIpOrDns(this.ServerIP, out valid);
                if(!valid) {
                    // If hostType is IPv4 or IPv6, the message is IPAddressInvalid formatted with
                    // that type's name. Any other type, such as a DNS name, uses HostNameInvalid.
                    // The caption is the server IP setting's display name.
                    MessageBox.Show((hostType == UriHostNameType.IPv4 || hostType == UriHostNameType.IPv6 ?
                                                                            string.Format(Resources.IPAddressInvalid, hostType) : Resources.HostNameInvalid),
                                    Resources.SettingsNameServerIP,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // The invalid-address case returns true with valid false, the same shape as
                    // the password guideline failure.
                    return true;
                }
                // A valid, changed address returns false immediately, so the fields below are not
                // compared in that case.
                return false;
            }
            // From here on each field is compared in turn and the first mismatch returns false.
            // Since every mismatch gives the same result, the order only affects how many
            // comparisons run.
            if (this.ServerPort != settings.ServerPort) {
                return false;
            }
            if (this.UserName != settings.UserName) {
                return false;
            }
            if (this.StreamingBasePort != settings.StreamingBasePort) {
                return false;
            }
            if (this.BaseLogFileMaxSize != settings.BaseLogFileMaxSize) {
                return false;
            }
            if (this.RollingLogFileMaxSize != settings.RollingLogFileMaxSize) {
                return false;
            }
            // Exact float inequality. For example, 4.0f against 4.0000005f reports a difference.
            if (this.ToleranceDistance != settings.ToleranceDistance) {
                return false;
            }
            if (this.ToleranceTrace != settings.ToleranceTrace) {
                return false;
            }
            if (this.UseActuell3DObjMapCmd != settings.UseActuell3DObjMapCmd) {
                return false;
            }
            if (this.ToleranceUpdate3D != settings.ToleranceUpdate3D) {
                return false;
            }
            if (this.HandoverDome != settings.HandoverDome) {
                return false;
            }
            if (this.ShowSystemObjects != settings.ShowSystemObjects) {
                return false;
            }
            if (this.ShowNoCriticalObjects != settings.ShowNoCriticalObjects) {
                return false;
            }
            if (this.ShowNoCriticalObjectsBySitePlan != settings.ShowNoCriticalObjectsBySitePlan) {
                return false;
            }
            if (this.SitePlanDetectionWithActuellObject != settings.SitePlanDetectionWithActuellObject) {
                return false;
            }
            if (this.SitePlanDetectionWithSystemObject != settings.SitePlanDetectionWithSystemObject) {
                return false;
            }
            if (this.AlertDetectionWithSystemObject != settings.AlertDetectionWithSystemObject) {
                return false;
            }
            if (this.BestObjectActiveTimeout != settings.BestObjectActiveTimeout) {
                return false;
            }
            if (this.BestObjectSurfaceCheck != settings.BestObjectSurfaceCheck) {
                return false;
            }
            if (this.LeftDetObjActive != settings.LeftDetObjActive) {
                return false;
            }
            if (this.LeftDetObjTimeout != settings.LeftDetObjTimeout) {
                return false;
            }
            if (this.SubsystemServerPort != settings.SubsystemServerPort) {
                return false;
            }
            if (this.SoapTcpObjectServer != settings.SoapTcpObjectServer) {
                return false;
            }
            if (this.SoapTcpTxNoCriticalObjects != settings.SoapTcpTxNoCriticalObjects) {
                return false;
            }
            if (this.SoapTcpTx2DObjects != settings.SoapTcpTx2DObjects) {
                return false;
            }
            if (this.SoapTcpTx3DObjects != settings.SoapTcpTx3DObjects) {
                return false;
            }
            if (this.SoapTcpToleranceUpdate2D != settings.SoapTcpToleranceUpdate2D) {
                return false;
            }
            if (this.SoapTcpToleranceUpdate3D != settings.SoapTcpToleranceUpdate3D) {
                return false;
            }
            // String != compares by value, so two null values match, and a null against any
            // non-null string is a difference.
            if (this.ForcedStreamingLocalIP != settings.ForcedStreamingLocalIP) {
                return false;
            }
            if (this.SetSystemTime != settings.SetSystemTime) {
                return false;
            }
            // Reached only when every compared field matches. Version, LastChange and CryptoInfo
            // are not compared, and Password is compared only inside the earlier condition.
            return true;
        }

        /// <summary>
        /// The copy is shallow, but every field declared here is a value type, an enum or an
        /// immutable string. Assigning a field on the copy therefore leaves the original unchanged,
        /// so the two can be compared afterwards with IsEquals.
        /// </summary>
        public object Clone() {
            return MemberwiseClone();
        }
    }
}
