/*
 * Holds the SOAP web gateway's settings: the log sizes, the gateway's own port and Netterm port,
 * the management server address and port, and the encryption options (certificate friendly name,
 * acceptance of self-signed certificates and the TLS protocol choice). The public fields with
 * XmlElement names are what XmlSerializer stores. The XmlIgnore wrapper properties carry the
 * editor attributes and type converters and read and write those same fields. IsEquals compares
 * one instance with another field by field; it validates a changed management server address and
 * reports an invalid one in a message box. Clone gives an independent copy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using ServiceManager;
using ServiceManager.Properties;

namespace SOAPWebGateway
{
    #region Settings classes

    /// <summary>
    /// The defaults are const because DefaultValue needs compile-time constants. Each one also
    /// initializes its field, so a new instance, or one read from XML that lacks an element, starts
    /// at these values.
    /// </summary>
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        #region Default settings values

        /// <summary>
        /// Default version of ServiceSettings.dll
        /// </summary>
        public const string DefaultVersion = "";

        /// <summary>
        /// Default base log file maximum size 
        /// </summary>
        public const int DefaultBaseLogFileMaxSize = 10;

        /// <summary>
        /// Default rolling log file maximum size 
        /// </summary>
        public const int DefaultRollingLogFileMaxSize = 5;

        /// <summary>
        /// Default Netterm socket connection port
        /// </summary>
        public const int DefaulNettermPort = 7019;

        /// <summary>
        /// Default SOAP Web Gateway port
        /// </summary>
        public const int DefaultPort = 8888;

        /// <summary>
        /// Default Management Server IP
        /// </summary>
        public const string DefaultManagementServerIP = "127.0.0.1";

        /// <summary>
        /// Default Management Server Port
        /// </summary>
        public const int DefaultManagementServerPort = 19000;

        /// <summary>
        /// Default use encryption for communication
        /// </summary>
        public const bool DefaultUseEncryption = false;

        /// <summary>
        /// Default self-signed certificate friendly name 
        /// </summary>
        public const string DefaultCertificateFriendlyName = "VMSSLCertificate";

        /// <summary>
        /// Default accept self-signed certificate
        /// </summary>
        public const bool DefaultAcceptSelfSignedCertificate = true;

        /// <summary>
        /// Default TLS Protocols
        /// </summary>
        public const string DefaultTLSProtocols = "TLS10_11_12";

        #endregion Default settings values

        #region Public Properties

        /// <summary>
        /// Version is read-only in the editor and is left out of IsEquals, so a different Version
        /// alone never counts as a change.
        /// </summary>
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionVersion",
                                     "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnoreAttribute]
        public string version { get { return Version; } set { Version = value; } }

        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionBaseLogFileMaxSize",
                                     "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnoreAttribute]
        public int baseLogFileMaxSize { get { return BaseLogFileMaxSize; } set { BaseLogFileMaxSize = value; } }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionRollingLogFileMaxSize",
                                     "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnoreAttribute]
        public int rollingLogFileMaxSize { get { return RollingLogFileMaxSize; } set { RollingLogFileMaxSize = value; } }

        [DefaultValue(DefaulNettermPort)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionNettermPort",
                                     "SettingsNameNettermPort")]
        [XmlIgnoreAttribute]
        public int nettermPort { get { return NettermPort; } set { NettermPort = value; } }

        /// <summary>
        /// Port is a setting separate from NettermPort, with defaults 8888 and 7019; IsEquals
        /// checks each of them on its own.
        /// </summary>
        [DefaultValue(DefaultPort)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionSOAPWebGatewayPort",
                                     "SettingsNameSOAPWebGatewayPort")]
        [XmlIgnoreAttribute]
        public int port { get { return Port; } set { Port = value; } }

        /// <summary>
        /// AutoStringConverter only handles editor text conversion; the address is validated in
        /// IsEquals, and only when it differs from the compared instance.
        /// </summary>
        [DefaultValue(DefaultManagementServerIP)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionManagementServerIP",
                                     "SettingsNameServerIP")]
        [TypeConverterAttribute(typeof(AutoStringConverter))]
        [XmlIgnoreAttribute]
        public string managementServerIP { get { return ManagementServerIP; } set { ManagementServerIP = value; } }

        [DefaultValue(DefaultManagementServerPort)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionManagementServerPort",
                                     "SettingsNameSOAPWebGatewayManagementServerPort")]
        [XmlIgnoreAttribute]
        public int managementServerPort { get { return ManagementServerPort; } set { ManagementServerPort = value; } }

        /// <summary>
        /// BoolConverter converts the flag to and from the text true or false for the editor; the
        /// stored value is the bool field UseEncryption.
        /// </summary>
        [DefaultValue(DefaultUseEncryption)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionSOAPWebGatewayEncrypted",
                                     "SettingsNameDeviceServerEncrypted")]
        [TypeConverterAttribute(typeof(BoolConverter))]
        [XmlIgnoreAttribute]
        public bool useEncryption { get { return UseEncryption; } set { UseEncryption = value; } }

        /// <summary>
        /// The certificate name is only stored and compared in this class; nothing here looks up a
        /// certificate.
        /// </summary>
        [DefaultValue(DefaultCertificateFriendlyName)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionCertificateName",
                                     "SettingsNameCertificateName")]
        [XmlIgnoreAttribute]
        public string certificateFriendlyName { get { return CertificateFriendlyName; } set { CertificateFriendlyName = value; } }

        /// <summary>
        /// The wrapper's name scceptSelfSignedCertificate differs from the field
        /// AcceptSelfSignedCertificate. Because the wrapper is XmlIgnore, the stored element name
        /// comes only from the field.
        /// </summary>
        [DefaultValue(DefaultAcceptSelfSignedCertificate)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionSOAPWebGatewayAcceptSelfSignedCertificate",
                                     "SettingsNameAcceptSelfSignedCertificate")]
        [TypeConverterAttribute(typeof(BoolConverter))]
        [XmlIgnoreAttribute]
        public bool scceptSelfSignedCertificate { get { return AcceptSelfSignedCertificate; } set { AcceptSelfSignedCertificate = value; } }

        /// <summary>
        /// The TLS choice is held as a string, and ClientTLSProtocolsConverter handles it for the
        /// editor. IsEquals compares it as an ordinal string, so only exactly the same text counts
        /// as unchanged.
        /// </summary>
        [DefaultValue(DefaultTLSProtocols)]
        [GlobalizedPropertyAttribute("SettingsSOAPWebGatewayCategory",
                                     "SettingsDescriptionDeviceServerUseTLSProtocols",
                                     "SettingsNameDeviceServerUseTLSProtocols")]
        [TypeConverterAttribute(typeof(ClientTLSProtocolsConverter))]
        [XmlIgnoreAttribute]
        public string tLSProtocols { get { return TLSProtocols; } set { TLSProtocols = value; } }

        #endregion Public Properties

        #region Public Fields

        /// <summary>
        /// These fields are the serialized form; the XmlIgnore on the wrappers above keeps each
        /// value from being written twice.
        /// </summary>
        [XmlElement("Version")]
        public string Version = DefaultVersion;

        [XmlElement("BaseLogFileMaxSize")]
        public int BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;

        [XmlElement("RollingLogFileMaxSize")]
        public int RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;

        [XmlElement("NettermPort")]
        public int NettermPort = DefaulNettermPort;

        [XmlElement("Port")]
        public int Port = DefaultPort;

        [XmlElement("ManagementServerIP")]
        public string ManagementServerIP = DefaultManagementServerIP;

        [XmlElement("ManagementServerPort")]
        public int ManagementServerPort = DefaultManagementServerPort;

        [XmlElement("UseEncryption")]
        public bool UseEncryption = DefaultUseEncryption;

        [XmlElement("CertificateFriendlyName")]
        public string CertificateFriendlyName = DefaultCertificateFriendlyName;

        [XmlElement("AcceptSelfSignedCertificate")]
        public bool AcceptSelfSignedCertificate = DefaultAcceptSelfSignedCertificate;

        [XmlElement("TLSProtocols")]
        public string TLSProtocols = DefaultTLSProtocols;

        #endregion Public Fields

        #region Public methods

        /// <summary>
        /// Compares ten fields in declaration order, leaving out Version, and returns false at the
        /// first difference. valid stays true unless a changed ManagementServerIP fails validation.
        /// The settings argument must not be null.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            valid = true;

            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize) return false;

            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) return false;

            if (NettermPort != settings.NettermPort) return false;

            if (Port != settings.Port) return false;

            if (ManagementServerIP != settings.ManagementServerIP)
            {
                UriHostNameType type = ServicesSettings.CheckValidIpOrDns(ManagementServerIP, out valid);

                if (!valid)
                {
                    // An IPv4 or IPv6 type gets IPAddressInvalid formatted with that type; any
                    // other type gets HostNameInvalid. The caption is the SettingsNameServerIP
                    // resource.
                    MessageBox.Show((type == UriHostNameType.IPv4 || type == UriHostNameType.IPv6) ? string.Format(Resources.IPAddressInvalid, type) :
                                    Resources.HostNameInvalid,
                                    Resources.SettingsNameServerIP,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                    
                    return true;   // to save setting because ‘OK’ button was clicked
                }

                return false;
            }

            // The fields below are reached only when the address is unchanged, so a valid changed
            // address returns false without checking the port or the encryption options.
            if (ManagementServerPort != settings.ManagementServerPort) return false;

            if (UseEncryption != settings.UseEncryption) return false;

            if (CertificateFriendlyName != settings.CertificateFriendlyName) return false;

            if (AcceptSelfSignedCertificate != settings.AcceptSelfSignedCertificate) return false;

            if (TLSProtocols != settings.TLSProtocols) return false;

            return true;
        }

        /// <summary>
        /// Every field is an int, a bool or a string, so a memberwise copy is fully independent of
        /// this instance.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion Public methods

    }

    #endregion Settings classes
}
