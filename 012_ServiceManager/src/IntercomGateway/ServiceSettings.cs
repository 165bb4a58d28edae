/*
 * Holds the Intercom Gateway settings. Public fields carry the values and are what XmlSerializer
 * would write, while the lower-case properties wrap them with grid display attributes and
 * XmlIgnore. Field initializers and DefaultValue attributes both take their values from the
 * Default constants. IsEquals checks another instance for changes and validates a changed server
 * address, and Clone makes a shallow copy.
 */
namespace IntercomGateway
{
    /// <summary>
    /// Settings of the Intercom Gateway service, edited from Service Manager
    /// </summary>
    public class ServiceSettings : ServiceManager.GlobalizedSettings, System.ICloneable
    {
        /// <summary>
        /// Every Default constant is used twice, as a field initializer and in a DefaultValue
        /// attribute, so a value changed here changes both.
        /// </summary>
        public const string DefaultVersion               = "";
        public const string DefaultLastChange            = "";
        public const string DefaultServerIP              = "127.0.0.1";
        public const int    DefaultServerPort            = 19000;
        public const int    DefaultComPort               = 1;
        public const long   DefaultBaseLogFileMaxSize    = 10;
        public const long   DefaultRollingLogFileMaxSize = 5;

        /// <summary>
        /// Version is shown read-only in the grid, yet code can still assign it through this
        /// setter.
        /// </summary>
        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [System.ComponentModel.ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string version
        {
            get { return this.Version; }
            set { this.Version = value; }
        }

        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionVersionLastChange", "SettingsNameVersionLastChange")]
        [System.ComponentModel.ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string lastChange
        {
            get { return this.LastChange; }
            set { this.LastChange = value; }
        }

        /// <summary>
        /// Its third key, SettingsNameServerIP, doubles as the Resources caption of the IsEquals
        /// warning box.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultServerIP)]
        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [System.ComponentModel.TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [System.Xml.Serialization.XmlIgnore]
        public string serverIP
        {
            get { return this.ServerIP; }
            set { this.ServerIP = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultServerPort)]
        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionGatewayServerPort", "SettingsNameServerPort")]
        [System.Xml.Serialization.XmlIgnore]
        public int serverPort
        {
            get { return this.ServerPort; }
            set { this.ServerPort = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultComPort)]
        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionGatewayComPort", "SettingsNameComPort")]
        [System.Xml.Serialization.XmlIgnore]
        public int comPort
        {
            get { return this.ComPort; }
            set { this.ComPort = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultBaseLogFileMaxSize)]
        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [System.Xml.Serialization.XmlIgnore]
        public long baseLogFileMaxSize
        {
            get { return this.BaseLogFileMaxSize; }
            // The value is taken as is, so a zero or negative size is accepted here.
            set { this.BaseLogFileMaxSize = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultRollingLogFileMaxSize)]
        [ServiceManager.GlobalizedProperty(@"SettingsIntercomGatewayCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [System.Xml.Serialization.XmlIgnore]
        public long rollingLogFileMaxSize
        {
            get { return this.RollingLogFileMaxSize; }
            set { this.RollingLogFileMaxSize = value; }
        }

        /// <summary>
        /// These fields are the storage behind the wrappers above; only they, not the wrappers, are
        /// left visible to XmlSerializer.
        /// </summary>
        public string Version               = DefaultVersion;
        public string LastChange            = DefaultLastChange;
        public string ServerIP              = DefaultServerIP;
        public int    ServerPort            = DefaultServerPort;
        public int    ComPort               = DefaultComPort;
        public long   BaseLogFileMaxSize    = DefaultBaseLogFileMaxSize;
        public long   RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;

        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceSettings()
            : base()
        {
        }

        /// <summary>
        /// The result is true when every compared field matches and false at the first difference.
        /// The exception is a changed but invalid ServerIP, which yields true with valid set to
        /// false after a warning box. Version and LastChange are not compared, and settings must be
        /// non-null.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // The version number and last change can only be changed in .xml file so it is not compared

            valid = true;
            // Because this block returns on every path, any change of server address ends the
            // comparison before the port and log fields are read.
            if (ServerIP != settings.ServerIP)
            {
                // CheckValidIpOrDns runs on this instance's ServerIP; the other instance's address
                // is only compared.
                System.UriHostNameType res = ServiceManager.ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);
                if (valid == false)
                {                
                    // IPv4 or IPv6 results format IPAddressInvalid with the host type; everything
                    // else falls back to HostNameInvalid.
                    System.String msg = (res == System.UriHostNameType.IPv4 || res == System.UriHostNameType.IPv6) ?
                                        System.String.Format(ServiceManager.Properties.Resources.IPAddressInvalid, res) :
                                        ServiceManager.Properties.Resources.HostNameInvalid;
                    // The box is modal, so IsEquals returns only once the user closes it.
                    System.Windows.Forms.MessageBox.Show(msg, ServiceManager.Properties.Resources.SettingsNameServerIP, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return true;
                }
                else
                    return false;
            }
            // From here valid stays true; for example, equal addresses and ports with
            // BaseLogFileMaxSize 10 against 20 return false at the base log-size check.
            if (ServerPort != settings.ServerPort)                                   return false;
            if (ComPort != settings.ComPort)                                         return false;
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize)                   return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize)             return false;
            
            return true;
        }

        /// <summary>
        /// default implementation of clone function; it also clones the reference members !
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy: reference-type fields are shared, and those declared here
            // are immutable strings.
            return this.MemberwiseClone();
        }
    }
}
