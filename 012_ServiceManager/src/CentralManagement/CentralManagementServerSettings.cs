/*
 * Holds the central management server's settings as seven section objects, which XmlSerializer
 * writes as child elements under one named root element. The lowercase properties are marked
 * XmlIgnore and are what a property grid shows. Each one reads and writes straight through to a
 * field of a section, so grid edits end up in the serialized sections. Clone gives each section
 * its own copy, so one instance can be edited while another keeps the earlier values. IsEquals
 * then compares the two instances, and it also validates a changed bind address and reports an
 * invalid one in a message box.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ServiceManager;

namespace CentralManagement
{
    /// <summary>
    /// The root element name comes from XmlRootName. Changing that constant changes which XML
    /// documents deserialize into this class.
    /// </summary>
    [XmlRoot(XmlRootName)]
    public class Settings : GlobalizedSettings, ICloneable
    {
        /// <summary>
        /// This is a const so that it can be used as the XmlRoot attribute argument above.
        /// </summary>
        public const string XmlRootName = "CentralManagementServerSettings";

        /// <summary>
        /// This public field is the serialized form of the version. The version property below
        /// reads and writes the same string for the grid and is not serialized itself.
        /// </summary>
        public string FileVersion = DefaultFileVersion;

        /// <summary>
        /// These section fields are public, so XmlSerializer writes each one as a child element.
        /// Each initializer gives a fresh instance a complete set of defaults. Clone replaces every
        /// one of them with a copy.
        /// </summary>
        public Filter Filter = new Filter();
        public Process Process = new Process();
        public Logging Logging = new Logging();
        public Security Security = new Security();
        public Communication Communication = new Communication();
        public BindAddress BindAddress = new BindAddress();
        public Sentinel Sentinel = new Sentinel();

        /// <summary>
        /// Because this is XmlIgnore, the value is stored only once, through FileVersion.
        /// ReadOnly(true) stops edits in the grid, but code can still call the setter.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string version
        {
            get { return FileVersion; }
            set { FileVersion = value; }
        }

        /// <summary>
        /// XmlSerializer starts from a constructed instance, so a file without a FileVersion
        /// element leaves the field at this value.
        /// </summary>
        public const string DefaultFileVersion = "";

        #region Filter
        /// <summary>
        /// The properties below share one pattern: they are XmlIgnore and pass through to a section
        /// member. DefaultValue names the section's constant, so the grid's reset and its marking
        /// of changed values follow that constant. Bool properties use BoolConverter for text
        /// conversion.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerDisableReplyWatchDog", "SettingsNameManagerDisableReplyWatchDog")]
        [TypeConverter(typeof(BoolConverter))]
        [DefaultValue(Filter.DefaultDisableReplyWatchDog)]
        [XmlIgnore]
        public bool disableReplyWatchDog
        {
            get { return Filter.DisableReplyWatchDog; }
            set { Filter.DisableReplyWatchDog = value; }
        }
        #endregion
        #region Process

        /// <summary>
        /// The value is passed through unchanged. Nothing here checks its range, so zero or
        /// negative values reach Process.RestartServiceTimeoutMsec as given.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryProcess", "SettingsDescriptionManagerRestartServiceTimeoutMsec", "SettingsNameManagerRestartServiceTimeoutMsec")]
        [DefaultValue(Process.DefaultRestartServiceTimeoutMsec)]
        [XmlIgnore]
        public int restartServiceTimeoutMsec
        {
            get { return Process.RestartServiceTimeoutMsec; }
            set { Process.RestartServiceTimeoutMsec = value; }
        }

        #endregion
        #region Logging

        /// <summary>
        /// The grid shows this port without allowing edits. The value is still serialized through
        /// Logging and compared by IsEquals.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionDeviceServerLogServerPort", "SettingsNameManagerLogServerPort")]
        [ReadOnly(true)]
        [DefaultValue(Logging.DefaultLogServerPort)]
        [XmlIgnore]
        public int logServerPort
        {
            get { return Logging.LogServerPort; }
            set { Logging.LogServerPort = value; }
        }

        /// <summary>
        /// The grid sees a long, but the value is stored as a uint. DefaultValue is written as 64L
        /// because the default is compared with Equals, and a boxed int 64 does not equal a boxed
        /// long 64. The literal does not follow Logging.DefaultBaseLogFileSizeMB, so changing that
        /// constant leaves the grid default at 64.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionDeviceServerBaseLogFileSizeMB", "SettingsNameDeviceServerBaseLogFileSizeMB")]
        [DefaultValue(64L)]
        [XmlIgnore]
        public long baseLogFileSizeMB
        {
            get { return Logging.BaseLogFileSizeMB; }
            // The getter widens the uint to a long. The setter narrows it back with a cast that
            // has no range check of its own, so only values from 0 to uint.MaxValue come back
            // unchanged.
            set { Logging.BaseLogFileSizeMB = (uint)value; }
        }

        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionDeviceServerRollingLogFileSizeMB", "SettingsNameDeviceServerRollingLogFileSizeMB")]
        [DefaultValue(64L)]
        [XmlIgnore]
        public long rollingLogFileSizeMB
        {
            get { return Logging.RollingLogFileSizeMB; }
            // This uses the same long-to-uint conversion as baseLogFileSizeMB, so the same 0 to
            // uint.MaxValue range applies.
            set { Logging.RollingLogFileSizeMB = (uint)value; }
        }
        #endregion
        #region Security
        /// <summary>
        /// The string is stored as given, including null. IsEquals compares it by value with ==, so
        /// null and an empty string count as different.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionCertificateName", "SettingsNameCertificateName")]
        [DefaultValue(Security.DefaultCertificateName)]
        [XmlIgnore]
        public string certificateName
        {
            get { return Security.CertificateName; }
            set { Security.CertificateName = value; }
        }

        /// <summary>
        /// The value is stored only in Security.AcceptSelfSignedCertificate. The property name
        /// itself never appears in the XML file.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionAcceptSelfSignedCertificate", "SettingsNameAcceptSelfSignedCertificate")]
        [TypeConverter(typeof(BoolConverter))]
        [DefaultValue(Security.DefaultAcceptSelfSignedCertificate)]
        [XmlIgnore]
        public bool scceptSelfSignedCertificate
        {
            get { return Security.AcceptSelfSignedCertificate; }
            set { Security.AcceptSelfSignedCertificate = value; }
        }

        /// <summary>
        /// Like certificateName, this stores the string as given and IsEquals compares it by value.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionSignatureCertificateName", "SettingsNameSignatureCertificateName")]
        [DefaultValue(Security.DefaultSignatureCertificateName)]
        [XmlIgnore]
        public string signatureCertificateName
        {
            get { return Security.SignatureCertificateName; }
            set { Security.SignatureCertificateName = value; }
        }

        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerAcceptSelfSignedSignatureCertificate", "SettingsNameManagerAcceptSelfSignedSignatureCertificate")]
        [TypeConverter(typeof(BoolConverter))]
        [DefaultValue(Security.DefaultAcceptSelfSignedSignatureCertificate)]
        [XmlIgnore]
        public bool acceptSelfSignedSignatureCertificate
        {
            get { return Security.AcceptSelfSignedSignatureCertificate; }
            set { Security.AcceptSelfSignedSignatureCertificate = value; }
        }

        /// <summary>
        /// TLSProtocolsConverter handles the grid text, but the value is stored and compared as one
        /// whole string. For example, "Tls12 Tls" and "Tls Tls12" differ, so IsEquals reports a
        /// change between them.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionDeviceServerSslProtocols", "SettingsNameDeviceServerUseTLSProtocols")]
        [TypeConverter(typeof(TLSProtocolsConverter))]
        [DefaultValue(Security.DefaultUseTLSProtocols)]
        [XmlIgnore]
        public string useTLSProtocols   
        {
            get { return Security.UseTLSProtocols; }
            set { Security.UseTLSProtocols = value; }
        }

        /// <summary>
        /// This flag and the two client connection port flags below pass straight through to
        /// Security. They are compared one by one in IsEquals.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableNettermConnectionServerPort", "SettingsNameManagerDisableNettermConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [DefaultValue(Security.DefaultDisableNettermConnectionServerPort)]
        [XmlIgnore]
        public bool disableNettermConnectionServerPort
        {
            get { return Security.DisableNettermConnectionServerPort; }
            set { Security.DisableNettermConnectionServerPort = value; }
        }

        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableClientConnectionServerPort", "SettingsNameManagerDisableClientConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [DefaultValue(Security.DefaultDisableClientConnectionServerPort)]
        [XmlIgnore]
        public bool disableClientConnectionServerPort
        {
            get { return Security.DisableClientConnectionServerPort; }
            set { Security.DisableClientConnectionServerPort = value; }
        }

        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableClientConnectionServerPortEncrypted", "SettingsNameManagerDisableClientConnectionServerPortEncrypted")]
        [TypeConverter(typeof(BoolConverter))]
        [DefaultValue(Security.DefaultDisableClientConnectionServerPortEncrypted)]
        [XmlIgnore]
        public bool disableClientConnectionServerPortEncrypted
        {
            get { return Security.DisableClientConnectionServerPortEncrypted; }
            set { Security.DisableClientConnectionServerPortEncrypted = value; }
        }
        #endregion
        #region Communication
        /// <summary>
        /// The Communication values below are passed through without range checks, so any int,
        /// including zero, reaches the section.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerKeepAliveCMSConnectionSec", "SettingsNameManagerKeepAliveCMSConnectionSec")]
        [DefaultValue(Communication.DefaultKeepAliveCMSConnectionSec)]
        [XmlIgnore]
        public int keepAliveCMSConnectionSec
        {
            get { return Communication.KeepAliveCMSConnectionSec; }
            set { Communication.KeepAliveCMSConnectionSec = value; }
        }

        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerKeepAliveConnectionSec", "SettingsNameManagerKeepAliveConnectionSec")]
        [DefaultValue(Communication.DefaultKeepAliveConnectionSec)]
        [XmlIgnore]
        public int keepAliveConnectionSec
        {
            get { return Communication.KeepAliveConnectionSec; }
            set { Communication.KeepAliveConnectionSec = value; }
        }

        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerDateTimeExchangeMin", "SettingsNameManagerDateTimeExchangeMin")]
        [DefaultValue(Communication.DefaultDateTimeExchangeMin)]
        [XmlIgnore]
        public int dateTimeExchangeMin
        {
            get { return Communication.DateTimeExchangeMin; }
            set { Communication.DateTimeExchangeMin = value; }
        }

        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerRetryCommunicationTimeSec", "SettingsNameManagerRetryCommunicationTimeSec")]
        [DefaultValue(Communication.DefaultRetryCommunicationTimeSec)]
        [XmlIgnore]
        public int retryCommunicationTimeSec
        {
            get { return Communication.RetryCommunicationTimeSec; }
            set { Communication.RetryCommunicationTimeSec = value; }
        }
        /// <summary>
        /// IsEquals compares this value before dateTimeExchangeMin and retryCommunicationTimeSec.
        /// The order has no effect on the result, because any difference returns false.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionCentralManagerMaxTCPChannelsClient", "SettingsNameManagerMaxTCPChannelsClient")]
        [DefaultValue(Communication.DefaultMaxTCPChannelsClient)]
        [XmlIgnore]
        public int maxTCPChannelsClient
        {
            get { return Communication.MaxTCPChannelsClient; }
            set { Communication.MaxTCPChannelsClient = value; }
        }
        #endregion
        #region BindAddress
        /// <summary>
        /// The default is an empty string. IsEquals skips validation when this instance holds null
        /// or empty here, so clearing the address is always accepted. A changed nonempty value goes
        /// through CheckValidIpOrDns.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryBindAddress", "SettingsDescriptionCentralManagerBindAddressClients", "SettingsNameManagerBindAddressClients")]
        [DefaultValue(BindAddress.DefaultBindAddressClients)]
        [XmlIgnore]
        public string bindAddressClients
        {
            get { return BindAddress.BindAddressClients; }
            set { BindAddress.BindAddressClients = value; }
        }

        /// <summary>
        /// This follows the same empty-versus-validated rule as bindAddressClients, with its own
        /// message box title.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategoryBindAddress", "SettingsDescriptionManagerBindAddressSubSystems", "SettingsNameManagerBindAddressSubSystems")]
        [DefaultValue(BindAddress.DefaultBindAddressSubSystems)]
        [XmlIgnore]
        public string bindAddressSubSystems
        {
            get { return BindAddress.BindAddressSubSystems; }
            set { BindAddress.BindAddressSubSystems = value; }
        }
        #endregion
        #region Sentinel
        /// <summary>
        /// The grid shows this read-only. The value is still serialized and cloned through
        /// Sentinel.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategorySentinel", "SettingsDescriptionSentinelStartDirectory", "SettingsNameSentinelStartDirectory")]
        [ReadOnly(true)]
        [DefaultValue(Sentinel.DefaultSentinelStartDirectory)]
        [XmlIgnore]
        public string sentinelStartDirectory
        {
            get { return Sentinel.SentinelStartDirectory; }
            set { Sentinel.SentinelStartDirectory = value; }
        }
        #endregion

        /// <summary>
        /// Returns true when this instance matches the other and nothing needs saving, and false
        /// when a compared value differs. The checks stop at the first difference before the bind
        /// addresses, so the bind address checks after it do not run and valid stays true in that
        /// case; both bind addresses are checked before a changed one returns false. A null argument
        /// throws on the first dereference. Sentinel.SentinelStartDirectory, read-only in the grid,
        /// is not compared.
        /// </summary>
        public bool IsEquals(Settings settings, out bool valid)
        {
            // Every early return for a non-address difference leaves valid as true. Only the
            // CheckValidIpOrDns calls below can set it to false.
            valid = true;
            // String checks use == and compare by value, and null equals only null. For example, a
            // FileVersion of null here against "" in the other instance returns false.
            if (this.FileVersion != settings.FileVersion)
            {
                return false;
            }
            if (this.Filter.DisableReplyWatchDog != settings.Filter.DisableReplyWatchDog)
            {
                return false;
            }
            if (this.Process.RestartServiceTimeoutMsec != settings.Process.RestartServiceTimeoutMsec)
            {
                return false;
            }
            if (this.Logging.LogServerPort != settings.Logging.LogServerPort)
            {
                return false;
            }
            if (this.Logging.BaseLogFileSizeMB != settings.Logging.BaseLogFileSizeMB)
            {
                return false;
            }
            if (this.Logging.RollingLogFileSizeMB != settings.Logging.RollingLogFileSizeMB)
            {
                return false;
            }
            if (this.Security.CertificateName != settings.Security.CertificateName)
            {
                return false;
            }
            if (this.Security.AcceptSelfSignedCertificate != settings.Security.AcceptSelfSignedCertificate)
            {
                return false;
            }
            if (this.Security.SignatureCertificateName != settings.Security.SignatureCertificateName)
            {
                return false;
            }
            if (this.Security.AcceptSelfSignedSignatureCertificate != settings.Security.AcceptSelfSignedSignatureCertificate)
            {
                return false;
            }
            if (this.Security.UseTLSProtocols != settings.Security.UseTLSProtocols)
            {
                return false;
            }
            if (this.Security.DisableNettermConnectionServerPort != settings.Security.DisableNettermConnectionServerPort)
            {
                return false;
            }
            if (this.Security.DisableClientConnectionServerPort != settings.Security.DisableClientConnectionServerPort)
            {
                return false;
            }
            if (this.Security.DisableClientConnectionServerPortEncrypted != settings.Security.DisableClientConnectionServerPortEncrypted)
            {
                return false;
            }
            if (this.Communication.KeepAliveCMSConnectionSec != settings.Communication.KeepAliveCMSConnectionSec)
            {
                return false;
            }
            if (this.Communication.KeepAliveConnectionSec != settings.Communication.KeepAliveConnectionSec)
            {
                return false;
            }
            if (this.Communication.MaxTCPChannelsClient != settings.Communication.MaxTCPChannelsClient)
            {
                return false;
            }
            if (this.Communication.DateTimeExchangeMin != settings.Communication.DateTimeExchangeMin)
            {
                return false;
            }
            if (this.Communication.RetryCommunicationTimeSec != settings.Communication.RetryCommunicationTimeSec)
            {
                return false;
            }
            // changed collects the outcome of both bind address checks. This way a valid client
            // change does not skip validation of the subsystem address.
            bool changed = false;
            // If this instance holds null or empty and the other holds any other value, the change
            // counts without validation and no dialog appears.
            if (String.IsNullOrEmpty(this.BindAddress.BindAddressClients) && this.BindAddress.BindAddressClients != settings.BindAddress.BindAddressClients)
            {
                changed = true;
            }
            else if (this.BindAddress.BindAddressClients != settings.BindAddress.BindAddressClients)
            {
                // Only this instance's value is validated, not the other's. The call writes valid,
                // and its returned host name type picks the message shown below.
                UriHostNameType viewerHostNameType = ServicesSettings.CheckValidIpOrDns(this.BindAddress.BindAddressClients, out valid);

                if (!valid)
                {
                    // For an IPv4 or IPv6 type, IPAddressInvalid is formatted with that type; any
                    // other type shows HostNameInvalid. The title is the setting's display name
                    // resource. The dialog is modal and blocks until OK is pressed.
                    System.Windows.Forms.MessageBox.Show(
                        (viewerHostNameType == UriHostNameType.IPv4 || viewerHostNameType == UriHostNameType.IPv6) ? String.Format(ServiceManager.Properties.Resources.IPAddressInvalid, viewerHostNameType) : ServiceManager.Properties.Resources.HostNameInvalid,
                        ServiceManager.Properties.Resources.SettingsNameManagerBindAddressClients,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

                    // This returns true with valid set to false. A caller must check valid before
                    // treating true as "nothing to save". The subsystem address is not examined on
                    // this path.
                    return true;
                }

                // This is a valid changed client bind address; the subsystem address is still
                // compared and validated below.
                changed = true;
            }
            // This follows the same rules as the client bind address.
            if (String.IsNullOrEmpty(this.BindAddress.BindAddressSubSystems) && this.BindAddress.BindAddressSubSystems != settings.BindAddress.BindAddressSubSystems)
            {
                changed = true;
            }
            else if (this.BindAddress.BindAddressSubSystems != settings.BindAddress.BindAddressSubSystems)
            {
                // This is a separate call that overwrites valid. If the client address passed
                // validation, this result alone decides valid from here on.
                UriHostNameType viewerHostNameType = ServicesSettings.CheckValidIpOrDns(this.BindAddress.BindAddressSubSystems, out valid);

                if (!valid)
                {
                    System.Windows.Forms.MessageBox.Show(
                        (viewerHostNameType == UriHostNameType.IPv4 || viewerHostNameType == UriHostNameType.IPv6) ? String.Format(ServiceManager.Properties.Resources.IPAddressInvalid, viewerHostNameType) : ServiceManager.Properties.Resources.HostNameInvalid,
                        ServiceManager.Properties.Resources.SettingsNameManagerBindAddressSubSystems,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

                    // As with the client address, true here comes with valid set to false. changed
                    // is ignored, even if the client address had changed.
                    return true;
                }

                changed = true;
            }
            // Every other value matches and no changed bind address was invalid, so valid is
            // still true here.
            return !changed;
        }
        /// <summary>
        /// MemberwiseClone copies FileVersion and any base class fields shallowly. The lines after
        /// it give the copy its own section objects. Without one of them, both instances would
        /// share that section, edits through the copy would reach the original, and IsEquals would
        /// always find that section equal.
        /// </summary>
        public object Clone()
        {
            Settings newObj = (Settings)this.MemberwiseClone();
            newObj.Filter = (Filter)this.Filter.Clone();
            newObj.Process = (Process)this.Process.Clone();
            newObj.Logging = (Logging)this.Logging.Clone();
            newObj.Security = (Security)this.Security.Clone();
            newObj.Communication = (Communication)this.Communication.Clone();
            newObj.BindAddress = (BindAddress)this.BindAddress.Clone();
            newObj.Sentinel = (Sentinel)this.Sentinel.Clone();

            return newObj;
        }
    }

    /// <summary>
    /// Each section class has the same shape. Its defaults are const because DefaultValue attribute
    /// arguments must be compile-time constants. The constructor applies those defaults, and Clone
    /// is a shallow copy.
    /// </summary>
    public class Filter : ICloneable
    {
        public const bool DefaultDisableReplyWatchDog = false;
        public bool DisableReplyWatchDog { get; set; }
        #region "Constructor"
        /// <summary>
        /// XmlSerializer calls this parameterless constructor before reading elements, so an
        /// element missing from the file keeps its default.
        /// </summary>
        public Filter()
        {
            this.DisableReplyWatchDog = DefaultDisableReplyWatchDog;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// A shallow copy is enough because the section holds only value types and strings. A
        /// mutable reference-type member added later would need its own copy here.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }

    /// <summary>
    /// Holds the restart timeout that the grid exposes as restartServiceTimeoutMsec. Its constant
    /// also serves as that property's DefaultValue.
    /// </summary>
    public class Process : ICloneable
    {
        public const int DefaultRestartServiceTimeoutMsec = 500;
        public int RestartServiceTimeoutMsec { get; set; }
        #region "Constructor"
        public Process()
        {
            this.RestartServiceTimeoutMsec = Process.DefaultRestartServiceTimeoutMsec;
        }
        #endregion
        #region ICloneable Members

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }

    /// <summary>
    /// The two size constants are uint to match their properties. The grid's DefaultValue for those
    /// properties is the literal 64L, not these constants.
    /// </summary>
    public class Logging : ICloneable
    {
        public const int DefaultLogServerPort = 7000;
        public const uint DefaultBaseLogFileSizeMB = 64;
        public const uint DefaultRollingLogFileSizeMB = 64;
        /// <summary>
        /// The port is an int with no range check, so any int set through the grid or from XML is
        /// kept as given.
        /// </summary>
        public int LogServerPort { get; set; }
        public uint BaseLogFileSizeMB { get; set; }
        public uint RollingLogFileSizeMB { get; set; }
        #region "Constructor"
        public Logging()
        {
            this.LogServerPort = Logging.DefaultLogServerPort;
            this.BaseLogFileSizeMB = Logging.DefaultBaseLogFileSizeMB;
            this.RollingLogFileSizeMB = Logging.DefaultRollingLogFileSizeMB;
        }
        #endregion
        #region ICloneable Members

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }

    /// <summary>
    /// Holds two certificate names, their self-signed acceptance flags, the TLS protocol list and
    /// three port-disable flags. Every one of them is compared in IsEquals.
    /// </summary>
    public class Security : ICloneable
    {
        public const string DefaultCertificateName = "VMSSLCertificate";
        public const bool DefaultAcceptSelfSignedCertificate = true;
        public const string DefaultSignatureCertificateName = "VMSignatureCertificate";
        public const bool DefaultAcceptSelfSignedSignatureCertificate = true;

        /// <summary>
        /// The default protocol list is a single space-separated string. The whole string is
        /// compared in IsEquals, so its word order matters.
        /// </summary>
        public const string DefaultUseTLSProtocols = "Tls Tls11 Tls12";

        public const bool DefaultDisableNettermConnectionServerPort = false;
        public const bool DefaultDisableClientConnectionServerPort = false;
        public const bool DefaultDisableClientConnectionServerPortEncrypted = false;

        public string CertificateName { get; set; }
        public bool DisableNettermConnectionServerPort { get; set; }
        public string SignatureCertificateName { get; set; }
        public bool AcceptSelfSignedSignatureCertificate { get; set; }
        public string UseTLSProtocols { get; set; }
        public bool AcceptSelfSignedCertificate { get; set; }
        public bool DisableClientConnectionServerPort { get; set; }
        public bool DisableClientConnectionServerPortEncrypted { get; set; }
        #region "Constructor"
        public Security()
        {
            this.CertificateName = DefaultCertificateName;
            this.AcceptSelfSignedCertificate = DefaultAcceptSelfSignedCertificate;
            this.SignatureCertificateName = DefaultSignatureCertificateName;
            this.AcceptSelfSignedSignatureCertificate = DefaultAcceptSelfSignedSignatureCertificate;
            this.UseTLSProtocols = DefaultUseTLSProtocols;
            this.DisableNettermConnectionServerPort = DefaultDisableNettermConnectionServerPort;
            this.DisableClientConnectionServerPort = DefaultDisableClientConnectionServerPort;
            this.DisableClientConnectionServerPortEncrypted = DefaultDisableClientConnectionServerPortEncrypted;
        }
        #endregion
        #region ICloneable Members

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }

    /// <summary>
    /// Holds the keep-alive, date-time exchange, retry and channel count values, and each is
    /// compared in IsEquals. The constants double as the grid's DefaultValue arguments.
    /// </summary>
    public class Communication : ICloneable
    {
        public const int DefaultKeepAliveCMSConnectionSec = 10;
        public const int DefaultKeepAliveConnectionSec = 10;
        public const int DefaultDateTimeExchangeMin = 1;
        public const int DefaultRetryCommunicationTimeSec = 20;
        public const int DefaultMaxTCPChannelsClient = 64;
        public int KeepAliveCMSConnectionSec { get; set; }
        public int KeepAliveConnectionSec { get; set; }
        public int DateTimeExchangeMin { get; set; }
        public int RetryCommunicationTimeSec { get; set; }
        public int MaxTCPChannelsClient { get; set; }
        #region "Constructor"
        public Communication()
        {
            this.KeepAliveCMSConnectionSec = Communication.DefaultKeepAliveCMSConnectionSec;
            this.KeepAliveConnectionSec = Communication.DefaultKeepAliveConnectionSec;
            this.DateTimeExchangeMin = Communication.DefaultDateTimeExchangeMin;
            this.RetryCommunicationTimeSec = Communication.DefaultRetryCommunicationTimeSec;
            this.MaxTCPChannelsClient = Communication.DefaultMaxTCPChannelsClient;
        }
        #endregion
        #region ICloneable Members

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
    /// <summary>
    /// Both addresses default to an empty string. That empty value is the case IsEquals accepts
    /// without calling CheckValidIpOrDns.
    /// </summary>
    public class BindAddress : ICloneable
    {
        public const string DefaultBindAddressClients = "";
        public const string DefaultBindAddressSubSystems = "";

        public string BindAddressClients { get; set; }
        public string BindAddressSubSystems { get; set; }
        #region "Constructor"
        public BindAddress()
        {
            this.BindAddressClients = DefaultBindAddressClients;
            this.BindAddressSubSystems = DefaultBindAddressSubSystems;
        }
        #endregion
        #region ICloneable Members

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }

    /// <summary>
    /// Holds a directory that the grid shows read-only. It is serialized and cloned with the other
    /// sections, but IsEquals does not compare it.
    /// </summary>
    public class Sentinel : ICloneable
    {
        public const string DefaultSentinelStartDirectory = "/ems/v70/ws/";
        public string SentinelStartDirectory { get; set; }
        #region "Constructor"
        public Sentinel()
        {
            this.SentinelStartDirectory = DefaultSentinelStartDirectory;
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// The only member is a string, so this shallow copy keeps the original and the clone
        /// independent once either one is assigned a new value.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
