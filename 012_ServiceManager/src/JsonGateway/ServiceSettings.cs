/*
 * Holds the gateway service's configuration as an XML-serializable object whose root element is
 * JsonGatewayConfigurationData, with public PascalCase fields carrying the persisted values, each
 * starting from a default constant or a fresh nested object. Lowercase properties excluded from
 * XML wrap those fields and the nested objects' members, so they can be shown and edited with
 * localized category, description and name resource keys. Password wrappers never return the
 * stored value and pass anything written through AES.EncryptPasswordString. IsEquals compares this
 * instance with another field by field, first encrypting passwords when the other side is marked
 * unencrypted, and checks password guidelines and the server address along the way. Clone
 * deep-copies the nested objects and the scaling list, so a copy can be changed and compared
 * against the original without the two sharing nested state.
 */
using ServiceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace JsonGateway
{
    /// <summary>
    /// XmlRoot names the document element, and each persisted field below names its own element, so
    /// renaming a C# member does not change the XML as long as its ElementName stays. Only the
    /// PascalCase fields are written; every lowercase property carries XmlIgnore so the same value
    /// is never serialized twice.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "JsonGatewayConfigurationData")]
    public class ServiceSettings :  GlobalizedSettings, ICloneable
    {
        #region Fields...

        // default values
        public const string DefaultVersion = "";
        public const string DefaultVersionCompatibility = "";
        public const string DefaultServerIP = "127.0.0.1";
        public const Int32 DefaultServerPort = 15000;
        /// <summary>
        /// The two log-size limits are plain numbers; the unit is decided by whatever reads them,
        /// not here.
        /// </summary>
        public const Int64 DefaultBaseLogFileMaxSize = 10;
        public const Int64 DefaultRollingLogFileMaxSize = 5;
        public const bool DefaultDisableAlarmNotifications = false;
        /// <summary>
        /// Cache size is Int64 while the cache age in days is Int32; the wrapper properties use the
        /// same types, so the two must change together.
        /// </summary>
        public const Int64 DefaultAlertPictureCacheSizeMB = 2000;
        public const Int32 DefaultAlertPictureCacheDays = 10;
        public const Int32 DefaultMaintenanceHourInterval = 24;
        public const bool DefaultIEUseActiveX = true;
        public const Int32 DefaultMasterConnectionPort = 15010;
        public const bool DefaultSetSystemTime = false;

        /// <summary>
        /// A const of an enum type is allowed because enum values are compile-time constants; None
        /// is the state that IsEquals treats as passwords not yet encrypted.
        /// </summary>
        public const ServicesSettings.CryptoInfo DefaultCryptoInfo = ServicesSettings.CryptoInfo.None;
        // fields
        [System.Xml.Serialization.XmlElement(ElementName = "Version")]
        public String Version = DefaultVersion;
        [System.Xml.Serialization.XmlElement(ElementName = "VersionCompatibility")]
        public String VersionCompatibility = DefaultVersionCompatibility;
        [System.Xml.Serialization.XmlElement(ElementName = "ServerIP")]
        public String ServerIP = DefaultServerIP;
        [System.Xml.Serialization.XmlElement(ElementName = "ServerPort")]
        public Int32 ServerPort = DefaultServerPort;
        [System.Xml.Serialization.XmlElement(ElementName = "BaseLogFileMaxSize")]
        public Int64 BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;
        [System.Xml.Serialization.XmlElement(ElementName = "RollingLogFileMaxSize")]
        public Int64 RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;
        [System.Xml.Serialization.XmlElement(ElementName = "DisableAlarmNotifications")]
        public bool DisableAlarmNotifications = DefaultDisableAlarmNotifications;

        /// <summary>
        /// The nested configuration objects are created eagerly so the wrapper properties can read
        /// and write through them without null checks. A deserialized file that omits one of these
        /// elements keeps the fresh default object.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "WebSocketConfiguration")]
        public WebSocketConfiguration WebSocketConfiguration = new WebSocketConfiguration();
        [System.Xml.Serialization.XmlElement(ElementName = "WebserverConfiguration")]
        public WebserverConfiguration WebserverConfiguration = new WebserverConfiguration();

        [System.Xml.Serialization.XmlElement(ElementName = "AlertPictureCacheSizeMB")]
        public Int64 AlertPictureCacheSizeMB = DefaultAlertPictureCacheSizeMB;
        [System.Xml.Serialization.XmlElement(ElementName = "AlertPictureCacheDays")]
        public Int32 AlertPictureCacheDays = DefaultAlertPictureCacheDays;
        [System.Xml.Serialization.XmlElement(ElementName = "ThumbnailSize")]
        public ThumbnailSize ThumbnailSize = new ThumbnailSize();
        [System.Xml.Serialization.XmlElement(ElementName = "AppleCertificate")]
        public AppleCertificate AppleCertificate = new AppleCertificate();
        /// <summary>
        /// XmlArray plus XmlArrayItem writes the list as an AlertPictureScalingList element holding
        /// one AlertPictureScaling child per entry. An empty list is still an empty list after
        /// loading, not null, because the initializer runs before deserialization fills it.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName = "AlertPictureScalingList"), System.Xml.Serialization.XmlArrayItem(typeof(AlertPictureScaling), ElementName = "AlertPictureScaling")]
        public List<AlertPictureScaling> AlertPictureScalingList = new List<AlertPictureScaling>();

        [System.Xml.Serialization.XmlElement(ElementName = "MaintenanceHourInterval")]
        public Int32 MaintenanceHourInterval = DefaultMaintenanceHourInterval;
        [System.Xml.Serialization.XmlElement(ElementName = "IEUseActiveX")]
        public bool IEUseActiveX = DefaultIEUseActiveX;

        [System.Xml.Serialization.XmlElement(ElementName = "MasterLogin")]
        public MasterLogin MasterLogin = new MasterLogin();
        [System.Xml.Serialization.XmlElement(ElementName = "MasterConnectionPort")]
        public Int32 MasterConnectionPort = DefaultMasterConnectionPort;

        [System.Xml.Serialization.XmlElement(ElementName = "SetSystemTime")]
        public bool SetSystemTime = DefaultSetSystemTime;

        /// <summary>
        /// CryptoInfo records whether the stored passwords have already been encrypted; IsEquals
        /// sets it to EncType1 once it encrypts them.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CryptoInfo")]
        public ServicesSettings.CryptoInfo CryptoInfo = DefaultCryptoInfo;

        #region Global...

        /// <summary>
        /// Each lowercase property is a pass-through to the field or nested member of the same
        /// name, so edits made through it land directly in the serialized data. GlobalizedProperty
        /// takes resource keys in the order category, description, name, and ReadOnly(true) keeps
        /// the grid from editing this one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        public String version
        {
            get { return Version; }
            set { Version = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayVersionCompatibility", "SettingsNameJsonGatewayVersionCompatibility")]
        [ReadOnly(true)]
        public String versionCompatibility
        {
            get { return VersionCompatibility; }
            set { VersionCompatibility = value; }
        }

        /// <summary>
        /// DefaultValue uses the same constant as the field initializer, so the grid shows an
        /// unchanged value as default. AutoStringConverter handles text conversion for string
        /// values in the grid.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultServerIP)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(AutoStringConverter))]
        public String serverIP
        {
            get { return ServerIP; }
            set { ServerIP = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultServerPort)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayServerPort", "SettingsNameServerPort")]
        public Int32 serverPort
        {
            get { return ServerPort; }
            set { ServerPort = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        public Int64 baseLogFileMaxSize
        {
            get { return BaseLogFileMaxSize; }
            set { BaseLogFileMaxSize = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        public Int64 rollingLogFileMaxSize
        {
            get { return RollingLogFileMaxSize; }
            set { RollingLogFileMaxSize = value; }
        }

        /// <summary>
        /// BoolConverter gives the grid its true/false conversion for the boolean properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultDisableAlarmNotifications)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayDisableAlarmNotifications", "SettingsNameJsonGatewayDisableAlarmNotifications")]
        [TypeConverter(typeof(BoolConverter))]
        public bool disableAlarmNotifications
        {
            get { return DisableAlarmNotifications; }
            set { DisableAlarmNotifications = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultAlertPictureCacheSizeMB)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayAlertPictureCacheSizeMB", "SettingsNameJsonGatewayAlertPictureCacheSizeMB")]
        public Int64 alertPictureCacheSizeMB
        {
            get { return AlertPictureCacheSizeMB; }
            set { AlertPictureCacheSizeMB = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultAlertPictureCacheDays)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayAlertPictureCacheDays", "SettingsNameJsonGatewayAlertPictureCacheDays")]
        public Int32 alertPictureCacheDays
        {
            get { return AlertPictureCacheDays; }
            set { AlertPictureCacheDays = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultMaintenanceHourInterval)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayMaintenanceHourInterval", "SettingsNameJsonGatewayMaintenanceHourInterval")]
        public Int32 maintenanceHourInterval
        {
            get { return MaintenanceHourInterval; }
            set { MaintenanceHourInterval = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultIEUseActiveX)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayIEUseActiveX", "SettingsNameJsonGatewayIEUseActiveX")]
        [TypeConverter(typeof(BoolConverter))]
        public bool iEUseActiveX
        {
            get { return IEUseActiveX; }
            set { IEUseActiveX = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultMasterConnectionPort)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionJsonGatewayMasterConnectionPort", "SettingsNameJsonGatewayMasterConnectionPort")]
        public Int32 masterConnectionPort
        {
            get { return MasterConnectionPort; }
            set { MasterConnectionPort = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(DefaultSetSystemTime)]
        [GlobalizedProperty("SettingsJsonGatewayCategory", "SettingsDescriptionSetSystemTime", "SettingsNameSetSystemTime")]
        [TypeConverter(typeof(BoolConverter))]
        public bool setSystemTime
        {
            get { return SetSystemTime; }
            set { SetSystemTime = value; }
        }
        #endregion

        #region WebSocket...

        /// <summary>
        /// The DefaultValue literals on nested-object wrappers are written by hand rather than
        /// taken from constants here, so they must be kept in step with the nested classes' own
        /// initial values or the grid will mark untouched values as changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(8100)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebSocketConfiguration", "SettingsDescriptionJsonGatewayWebSocketConfigurationNonSecurePort", "SettingsNameJsonGatewayWebSocketConfigurationNonSecurePort")]
        public Int32 nonSecurePort
        {
            // Reading or writing goes straight to WebSocketConfiguration, so this relies on that
            // object never being null; Clone and the field initializer both keep it set.
            get { return WebSocketConfiguration.NonSecurePort; }
            set { WebSocketConfiguration.NonSecurePort = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(8101)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebSocketConfiguration", "SettingsDescriptionJsonGatewayWebSocketConfigurationSecurePort", "SettingsNameJsonGatewayWebSocketConfigurationSecurePort")]
        public Int32 securePort
        {
            get { return WebSocketConfiguration.SecurePort; }
            set { WebSocketConfiguration.SecurePort = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("127.0.0.1")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebSocketConfiguration", "SettingsDescriptionJsonGatewayWebSocketConfigurationBindAddress", "SettingsNameJsonGatewayWebSocketConfigurationBindAddress")]
        [TypeConverter(typeof(AutoStringConverter))]
        public String bindAddress
        {
            get { return WebSocketConfiguration.BindAddress; }
            set { WebSocketConfiguration.BindAddress = value; }
        }

        #endregion

        #region Webserver...

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationUseHTTPSVideoStreaming", "SettingsNameJsonGatewayWebServerConfigurationUseHTTPSVideoStreaming")]
        [TypeConverter(typeof(BoolConverter))]
        public bool useHTTPSVideoStreaming
        {
            get { return WebserverConfiguration.UseHTTPSVideoStreaming; }
            set { WebserverConfiguration.UseHTTPSVideoStreaming = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(8087)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationReverseProxyPort", "SettingsNameJsonGatewayWebServerConfigurationReverseProxyPort")]
        public Int32 reverseProxyPort
        {
            get { return WebserverConfiguration.ReverseProxyPort; }
            set { WebserverConfiguration.ReverseProxyPort = value; }
        }

        /// <summary>
        /// This default is a fixed literal path shown only as the grid's default marker; the actual
        /// value comes from WebserverConfiguration.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("D:\\Valdavia\\VideoManager\\JsonGatewayService\\Webserver")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationWebserverRoot", "SettingsNameJsonGatewayWebServerConfigurationWebserverRoot")]
        [TypeConverter(typeof(AutoStringConverter))]
        public String webserverRoot
        {
            get { return WebserverConfiguration.WebserverRoot; }
            set { WebserverConfiguration.WebserverRoot = value; }
        }

        /// <summary>
        /// The two string-array wrappers have no DefaultValue, so the grid treats any content as a
        /// non-default value. IsEquals compares the list members FreeAccessPathList and
        /// FreeAccessPagesList, not these arrays.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationFreeAccessPath", "SettingsNameJsonGatewayWebServerConfigurationFreeAccessPath")]
        public String[] freeAccessPath
        {
            get { return WebserverConfiguration.FreeAccessPath; }
            set { WebserverConfiguration.FreeAccessPath = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationFreeAccessPages", "SettingsNameJsonGatewayWebServerConfigurationFreeAccessPages")]
        public String[] freeAccessPages
        {
            get { return WebserverConfiguration.FreeAccessPages; }
            set { WebserverConfiguration.FreeAccessPages = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(8085)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationHttpPort", "SettingsNameJsonGatewayWebServerConfigurationHttpPort")]
        public Int32 httpPort
        {
            get { return WebserverConfiguration.HttpPort; }
            set { WebserverConfiguration.HttpPort = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(8086)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationHttpsPort", "SettingsNameJsonGatewayWebServerConfigurationHttpsPort")]
        public Int32 httpsPort
        {
            get { return WebserverConfiguration.HttpsPort; }
            set { WebserverConfiguration.HttpsPort = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("VMSSLCertificate.pfx")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationCertificateName", "SettingsNameJsonGatewayWebServerConfigurationCertificateName")]
        [TypeConverter(typeof(AutoStringConverter))]
        [ReadOnly(true)]
        public String certificateName
        {
            // Two levels deep: SSLCertificate inside WebserverConfiguration must also exist for
            // this to work.
            get { return WebserverConfiguration.SSLCertificate.CertificateName; }
            set { WebserverConfiguration.SSLCertificate.CertificateName = value; }
        }        

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationCertificatePassword", "SettingsNameJsonGatewayWebServerConfigurationCertificatePassword")]
        [PasswordPropertyText(true)]
        [ReadOnly(true)]
        public String certificatePassword
        {
            // The getter never exposes the stored value: any non-empty stored password shows as
            // ServicesSettings.passwordShort, and an empty or null one shows as an empty string.
            // For example a stored encrypted value reads back as passwordShort, never as the
            // encrypted text.
            get { return (!string.IsNullOrEmpty(WebserverConfiguration.SSLCertificate.CertificatePassword)) ? ServicesSettings.passwordShort : ""; }
            // Whatever is typed is stored as the result of AES.EncryptPasswordString(value,
            // false), so the field holds that output rather than the typed text, and IsEquals
            // later compares these stored results directly.
            set { WebserverConfiguration.SSLCertificate.CertificatePassword = AES.EncryptPasswordString(value, false); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationFullFreeAccess", "SettingsNameJsonGatewayWebServerConfigurationFullFreeAccess")]
        [TypeConverter(typeof(BoolConverter))]
        public bool fullFreeAccess
        {
            get { return WebserverConfiguration.FullFreeAccess; }
            set { WebserverConfiguration.FullFreeAccess = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue("root")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationHttpServerUser", "SettingsNameJsonGatewayWebServerConfigurationHttpServerUser")]
        [TypeConverter(typeof(AutoStringConverter))]
        public String httpServerUser
        {
            get { return WebserverConfiguration.HttpServerUser; }
            set { WebserverConfiguration.HttpServerUser = value; }
        }

        /// <summary>
        /// PasswordPropertyText(true) makes the grid mask the text; unlike the certificate
        /// password, this one is editable.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryWebServerConfiguration", "SettingsDescriptionJsonGatewayWebServerConfigurationHttpServerUserPassword", "SettingsNameJsonGatewayWebServerConfigurationHttpServerUserPassword")]
        [PasswordPropertyText(true)]
        public String httpServerUserPassword
        {
            // Same masking rule as the certificate password: non-empty stored value reads as
            // ServicesSettings.passwordShort, empty reads as an empty string.
            get { return (!string.IsNullOrEmpty(WebserverConfiguration.HttpServerUserPassword)) ? ServicesSettings.passwordShort : ""; }
            set { WebserverConfiguration.HttpServerUserPassword = AES.EncryptPasswordString(value, false); }
        }

        #endregion

        /// <summary>
        /// The 1 suffix keeps these property names distinct from the web server certificate
        /// wrappers of the same meaning; this group reads and writes the AppleCertificate object
        /// instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("Certificats_GARVAREN_VIDEOMANAGER_PUSH_PROD.p12")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryAppleCertificate", "SettingsDescriptionJsonGatewayAppleCertificateCertificateName", "SettingsNameJsonGatewayAppleCertificateCertificateName")]
        [TypeConverter(typeof(AutoStringConverter))]
        [ReadOnly(true)]
        public String certificateName1
        {
            get { return AppleCertificate.CertificateName; }
            set { AppleCertificate.CertificateName = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryAppleCertificate", "SettingsDescriptionJsonGatewayAppleCertificateCertificatePassword", "SettingsNameJsonGatewayAppleCertificateCertificatePassword")]
        [PasswordPropertyText(true)]
        [ReadOnly(true)]
        public String certificatePassword1
        {
            // Shows ServicesSettings.passwordShort when a password is stored and an empty string
            // otherwise; the setter encrypts just as the other password wrappers do.
            get { return (!string.IsNullOrEmpty(AppleCertificate.CertificatePassword)) ? ServicesSettings.passwordShort : ""; }
            set { AppleCertificate.CertificatePassword = AES.EncryptPasswordString(value, false); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [DefaultValue(true)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryAppleCertificate", "SettingsDescriptionJsonGatewayAppleCertificateIsProduction", "SettingsNameJsonGatewayAppleCertificateIsProduction")]
        [TypeConverter(typeof(BoolConverter))]
        [ReadOnly(true)]
        public Boolean isProduction
        {
            get { return AppleCertificate.IsProduction; }
            set { AppleCertificate.IsProduction = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so edits made through the grid change
        /// AlertPictureScalingList itself; assigning replaces the list reference.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [GlobalizedProperty("SettingsJsonGatewayCategoryAlertPictureScalingList", "SettingsDescriptionJsonGatewayAlertPictureScalingList", "SettingsNameJsonGatewayAlertPictureScalingList")]
        public List<AlertPictureScaling> alertPictureScalingList
        {
            get { return AlertPictureScalingList; }
            set { AlertPictureScalingList = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("json1")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryMasterLogin", "SettingsDescriptionJsonGatewayMasterLoginUsername", "SettingsNameJsonGatewayMasterLoginUsername")]
        [TypeConverter(typeof(AutoStringConverter))]
        public String username
        {
            get { return MasterLogin.Username; }
            set { MasterLogin.Username = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue("")]
        [GlobalizedProperty("SettingsJsonGatewayCategoryMasterLogin", "SettingsDescriptionJsonGatewayMasterLoginPassword", "SettingsNameJsonGatewayMasterLoginPassword")]
        [PasswordPropertyText(true)]
        public String password
        {
            // The master login password follows the same masking and encryption rules as the other
            // password wrappers.
            get { return (!string.IsNullOrEmpty(MasterLogin.Password)) ? ServicesSettings.passwordShort : ""; }
            set { MasterLogin.Password = AES.EncryptPasswordString(value, false); }
        }

        /// <summary>
        /// Width and Height forward to the ThumbnailSize object, whose instance Clone replaces with
        /// a copy.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(160)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryThumbnailSize", "SettingsDescriptionJsonGatewayThumbnailSizeWidth", "SettingsNameJsonGatewayThumbnailSizeWidth")]
        public Int32 width
        {
            get { return ThumbnailSize.Width; }
            set { ThumbnailSize.Width = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DefaultValue(0)]
        [GlobalizedProperty("SettingsJsonGatewayCategoryThumbnailSize", "SettingsDescriptionJsonGatewayThumbnailSizeHeight", "SettingsNameJsonGatewayThumbnailSizeHeight")]
        public Int32 height
        {
            get { return ThumbnailSize.Height; }
            set { ThumbnailSize.Height = value; }
        }

        #endregion

        #region Other...

        /// <summary>
        /// Returns true when this instance matches settings in every compared member and false at
        /// the first difference. valid starts true and becomes false only on a failed password
        /// guideline check or an unusable server address; in both of those cases the method returns
        /// true, so callers must check valid as well as the result.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            valid = true;

            // When the other instance is marked None, this instance's passwords are run through
            // EncryptPasswordString and CryptoInfo becomes EncType1; returning false reports a
            // difference, so the newly encrypted values count as a change. Nothing else is
            // compared on this path.
            if (settings.CryptoInfo == ServicesSettings.CryptoInfo.None)
            {
                // Here the second argument is always true for the web server user password, while
                // the three following lines pick it from AES.IsBase64 on the current value.
                WebserverConfiguration.HttpServerUserPassword = AES.EncryptPasswordString(WebserverConfiguration.HttpServerUserPassword, true);
                WebserverConfiguration.SSLCertificate.CertificatePassword = AES.EncryptPasswordString(WebserverConfiguration.SSLCertificate.CertificatePassword, AES.IsBase64(WebserverConfiguration.SSLCertificate.CertificatePassword) ? true : false);
                AppleCertificate.CertificatePassword = AES.EncryptPasswordString(AppleCertificate.CertificatePassword, AES.IsBase64(AppleCertificate.CertificatePassword) ? true : false);
                MasterLogin.Password = AES.EncryptPasswordString(MasterLogin.Password, AES.IsBase64(MasterLogin.Password) ? true : false);
                // Marking EncType1 on this instance is what stops this branch from being taken
                // again once this instance becomes the other side of a later comparison.
                CryptoInfo = ServicesSettings.CryptoInfo.EncType1;
                return false;
            }

            // Each password block runs only when ServicesSettings.password contains that
            // password's display-name resource. Inside, the decrypted password must pass
            // MeetPasswordGuidelines before the stored values are compared; a failure ends the
            // method at once.
            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameJsonGatewayWebServerConfigurationHttpServerUserPassword))
            {
                // The user name goes to the guideline check along with the decrypted password; the
                // certificate checks below pass string.Empty in its place.
                if (!ServicesSettings.MeetPasswordGuidelines(WebserverConfiguration.HttpServerUser, AES.DecryptPasswordString(WebserverConfiguration.HttpServerUserPassword), ServiceManager.Properties.Resources.SettingsNameJsonGatewayWebServerConfigurationHttpServerUserPassword)) { valid = false; return true; }
                // Encrypted values are compared as stored strings, so two different encryptions of
                // the same password would count as a difference.
                if (WebserverConfiguration.HttpServerUserPassword != settings.WebserverConfiguration.HttpServerUserPassword) return false;
            }

            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameJsonGatewayWebServerConfigurationCertificatePassword))
            {
                if (!ServicesSettings.MeetPasswordGuidelines(string.Empty, AES.DecryptPasswordString(WebserverConfiguration.SSLCertificate.CertificatePassword), ServiceManager.Properties.Resources.SettingsNameJsonGatewayWebServerConfigurationCertificatePassword)) { valid = false; return true; }
                if (WebserverConfiguration.SSLCertificate.CertificatePassword != settings.WebserverConfiguration.SSLCertificate.CertificatePassword) return false;
            }

            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameJsonGatewayAppleCertificateCertificatePassword))
            {
                if (!ServicesSettings.MeetPasswordGuidelines(string.Empty, AES.DecryptPasswordString(AppleCertificate.CertificatePassword), ServiceManager.Properties.Resources.SettingsNameJsonGatewayAppleCertificateCertificatePassword)) { valid = false; return true; }
                if (AppleCertificate.CertificatePassword != settings.AppleCertificate.CertificatePassword) return false;
            }

            if (ServicesSettings.password.Contains(ServiceManager.Properties.Resources.SettingsNameJsonGatewayMasterLoginPassword))
            {
                if (!ServicesSettings.MeetPasswordGuidelines(MasterLogin.Username, AES.DecryptPasswordString(MasterLogin.Password), ServiceManager.Properties.Resources.SettingsNameJsonGatewayMasterLoginPassword)) { valid = false; return true; }
                if (MasterLogin.Password != settings.MasterLogin.Password) return false;
            }

            // This comparison runs whether or not the master login block above ran, so a changed
            // master password is always reported as a difference.
            if (MasterLogin.Password != settings.MasterLogin.Password) return false;  

            if (ServerIP != settings.ServerIP)
            {
                // CheckValidIpOrDns both classifies the text and sets valid through its out
                // parameter, overwriting the true set at the start.
                UriHostNameType type = ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);
                if (valid == false)
                {
                    // The message picks the IP-address text, formatted with the detected type,
                    // when the value was classified as IPv4 or IPv6, and the host-name text
                    // otherwise.
                    MessageBox.Show(type == UriHostNameType.IPv4 || type == UriHostNameType.IPv6 ? string.Format(ServiceManager.Properties.Resources.IPAddressInvalid, type) : ServiceManager.Properties.Resources.HostNameInvalid, ServiceManager.Properties.Resources.SettingsNameServerIP, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return true;
                }
                return false;
            }
            // From here the scalar fields are compared in declaration order, returning false at
            // the first mismatch.
            if (ServerPort != settings.ServerPort) return false;
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize) return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) return false;
            if (DisableAlarmNotifications != settings.DisableAlarmNotifications) return false;
            if (AlertPictureCacheSizeMB != settings.AlertPictureCacheSizeMB)return false;
            if (AlertPictureCacheDays != settings.AlertPictureCacheDays) return false;
            if (MaintenanceHourInterval != settings.MaintenanceHourInterval) return false;
            if (IEUseActiveX != settings.IEUseActiveX) return false;
            if (MasterConnectionPort != settings.MasterConnectionPort) return false;
            if (SetSystemTime != settings.SetSystemTime) return false;

            if (WebSocketConfiguration.BindAddress != settings.WebSocketConfiguration.BindAddress) return false;
                if (WebSocketConfiguration.NonSecurePort != settings.WebSocketConfiguration.NonSecurePort) return false;
                if (WebSocketConfiguration.SecurePort != settings.WebSocketConfiguration.SecurePort) return false;

            if (WebserverConfiguration.UseHTTPSVideoStreaming != settings.WebserverConfiguration.UseHTTPSVideoStreaming) return false;
                if (WebserverConfiguration.ReverseProxyPort != settings.WebserverConfiguration.ReverseProxyPort) return false;
                if (WebserverConfiguration.WebserverRoot != settings.WebserverConfiguration.WebserverRoot) return false;

                // Lists must match in length and in order: each item is compared with the entry at
                // the same position in the other list. IndexOf returns the first occurrence, so
                // with duplicate entries every copy is checked against the position of the first.
                if (WebserverConfiguration.FreeAccessPagesList.Count == settings.WebserverConfiguration.FreeAccessPagesList.Count)
                {
                    foreach (String item in WebserverConfiguration.FreeAccessPagesList)
                        if (item != settings.WebserverConfiguration.FreeAccessPagesList[WebserverConfiguration.FreeAccessPagesList.IndexOf(item)]) return false;
                }
                else return false;

                // Same length-then-position comparison for the free-access paths.
                if (WebserverConfiguration.FreeAccessPathList.Count == settings.WebserverConfiguration.FreeAccessPathList.Count)
                {
                    foreach (String item in WebserverConfiguration.FreeAccessPathList)
                        if (item != settings.WebserverConfiguration.FreeAccessPathList[WebserverConfiguration.FreeAccessPathList.IndexOf(item)]) return false;
                }
                else return false;

                if (WebserverConfiguration.HttpPort != settings.WebserverConfiguration.HttpPort) return false;
                if (WebserverConfiguration.HttpsPort != settings.WebserverConfiguration.HttpsPort) return false;
                if (WebserverConfiguration.FullFreeAccess != settings.WebserverConfiguration.FullFreeAccess) return false;
                if (WebserverConfiguration.HttpServerUser != settings.WebserverConfiguration.HttpServerUser) return false;
                // Certificate names are compared here, while the certificate passwords are
                // compared only in the guarded blocks near the top.
                if (WebserverConfiguration.SSLCertificate.CertificateName != settings.WebserverConfiguration.SSLCertificate.CertificateName) return false;

            if (AppleCertificate.CertificateName != settings.AppleCertificate.CertificateName) return false;
                if (AppleCertificate.IsProduction != settings.AppleCertificate.IsProduction) return false;

            if (MasterLogin.Username != settings.MasterLogin.Username) return false;

            if (ThumbnailSize.Width != settings.ThumbnailSize.Width) return false;
                if (ThumbnailSize.Height != settings.ThumbnailSize.Height) return false;

                // Scaling entries are compared by position through AlertPictureScaling.CompareTo;
                // an entry counts as different only when CompareTo returns -1, and any other
                // result lets the loop go on.
                if (AlertPictureScalingList.Count == settings.AlertPictureScalingList.Count)
                {
                    foreach (AlertPictureScaling item in AlertPictureScalingList)
                        if (item.CompareTo(settings.AlertPictureScalingList[AlertPictureScalingList.IndexOf(item)]) == -1) return false;
                }
                else return false;
           
            // Reached only when every comparison above found no difference.
            return true;
        }

        /// <summary>
        /// Produces a copy that can be edited without touching this instance's nested objects or
        /// list.
        /// </summary>
        public Object Clone()
        {
            // MemberwiseClone copies the value fields and string references directly, which is
            // enough for them since strings cannot be changed in place; the reference fields still
            // point at the original objects until replaced below.
            ServiceSettings settings = MemberwiseClone() as ServiceSettings;

            // Each nested object is replaced by its own Clone, so a wrapper property written on
            // the copy changes only the copy's nested object.
            settings.WebSocketConfiguration = WebSocketConfiguration.Clone() as WebSocketConfiguration;
            settings.WebserverConfiguration = WebserverConfiguration.Clone() as WebserverConfiguration;

            settings.AppleCertificate = AppleCertificate.Clone() as AppleCertificate;
            settings.MasterLogin = MasterLogin.Clone() as MasterLogin;
            settings.ThumbnailSize = ThumbnailSize.Clone() as ThumbnailSize;

            // A new list is built from clones of each item, so adding, removing or editing entries
            // on the copy leaves the original list and its items unchanged.
            settings.AlertPictureScalingList = new List<AlertPictureScaling>();
            foreach (AlertPictureScaling item in AlertPictureScalingList) settings.AlertPictureScalingList.Add(item.Clone() as AlertPictureScaling);
            
            // The caller gets Object, as ICloneable requires, and casts it back to
            // ServiceSettings.
            return settings;
        }

        #endregion
    }
}
