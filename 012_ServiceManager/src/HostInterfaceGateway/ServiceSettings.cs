/*
 * Defines the Host Interface Gateway settings as public fields. Each field has a lower-case
 * property that carries the grid display attributes and is marked XmlIgnore, so XmlSerializer
 * would write only the fields of this class. The Default constants feed both the field
 * initializers and the DefaultValue attributes, so a new instance and the grid agree on what
 * counts as default. IsEquals compares the instance with another one field by field and checks a
 * changed server address, and Clone produces a shallow copy.
 */
namespace HostInterfaceGateway
{
    /// <summary>
    /// Settings of the Host Interface Gateway service, edited from Service Manager
    /// </summary>
    public class ServiceSettings : ServiceManager.GlobalizedSettings, System.ICloneable
    {
        /// <summary>
        /// Constants are inlined into the attributes at compile time, so changing a value here
        /// updates both the initializer and the grid default on rebuild.
        /// </summary>
        public const string DefaultVersion               = "";
        public const string DefaultLastChange            = "";
        public const string DefaultServerIP              = "127.0.0.1";
        public const int    DefaultServerPort            = 19000;
        public const int    DefaultComPort               = 1;
        public const bool   DefaultSetVMTime             = false;
        public const long   DefaultBaseLogFileMaxSize    = 10;
        public const long   DefaultRollingLogFileMaxSize = 5;

        /// <summary>
        /// SetVMTime has no initializer and starts as false, which matches DefaultSetVMTime only
        /// because that constant is also false.
        /// </summary>
        public bool SetVMTime;

        /// <summary>
        /// ReadOnly(true) stops editing in the property grid but not through the setter; XmlIgnore
        /// leaves persistence to the Version field.
        /// </summary>
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [System.ComponentModel.ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string version
        {
            get { return this.Version; }
            set { this.Version = value; }
        }

        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionVersionLastChange", "SettingsNameVersionLastChange")]
        [System.ComponentModel.ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string lastChange
        {
            get { return this.LastChange; }
            set { this.LastChange = value; }
        }

        /// <summary>
        /// The name key SettingsNameServerIP is the same Resources entry that IsEquals uses as the
        /// caption of its invalid-address warning.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultServerIP)]
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [System.ComponentModel.TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [System.Xml.Serialization.XmlIgnore]
        public string serverIP
        {
            get { return this.ServerIP; }
            set { this.ServerIP = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultServerPort)]
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionGatewayServerPort", "SettingsNameServerPort")]
        [System.Xml.Serialization.XmlIgnore]
        public int serverPort
        {
            get { return this.ServerPort; }
            set { this.ServerPort = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultComPort)]
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionGatewayComPort", "SettingsNameComPort")]
        [System.Xml.Serialization.XmlIgnore]
        public int comPort
        {
            get { return this.ComPort; }
            set { this.ComPort = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultSetVMTime)]
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionInterfaceGatewaySetVMTime", "SettingsNameInterfaceGatewaySetVMTime")]
        [System.ComponentModel.TypeConverter(typeof(ServiceManager.BoolConverter))]
        [System.Xml.Serialization.XmlIgnore]
        public bool setVMTime
        {
            get { return this.SetVMTime; }
            set { this.SetVMTime = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultBaseLogFileMaxSize)]
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [System.Xml.Serialization.XmlIgnore]
        public long baseLogFileMaxSize
        {
            get { return this.BaseLogFileMaxSize; }
            // Any long is stored as given, including zero or a negative value; no range is
            // enforced here.
            set { this.BaseLogFileMaxSize = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultRollingLogFileMaxSize)]
        [ServiceManager.GlobalizedProperty(@"SettingsHostInterfaceGatewayCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [System.Xml.Serialization.XmlIgnore]
        public long rollingLogFileMaxSize
        {
            get { return this.RollingLogFileMaxSize; }
            set { this.RollingLogFileMaxSize = value; }
        }

        /// <summary>
        /// These public fields hold the real values that the properties above forward to; Version
        /// and LastChange start empty and IsEquals ignores them.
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
        /// Returns false at the first compared field that differs and true when none do. valid
        /// comes back false only when ServerIP differs and this instance's own address fails
        /// CheckValidIpOrDns; that case shows a warning and returns true. settings is dereferenced
        /// without a null check.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // The version number and last change can only be changed in .xml file so they are not compared

            valid = true;
            // ServerIP is compared first, and once it differs the block returns on every path, so
            // a changed address alone decides the result and no later field is examined.
            if (ServerIP != settings.ServerIP)
            {
                // The address validated is this instance's ServerIP, not the one in settings.
                System.UriHostNameType res = ServiceManager.ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);
                if (valid == false)
                {
                    // When the reported host type is IPv4 or IPv6, the message formats
                    // IPAddressInvalid with that type; any other type uses HostNameInvalid.
                    System.String msg = (res == System.UriHostNameType.IPv4 || res == System.UriHostNameType.IPv6) ?
                                        System.String.Format(ServiceManager.Properties.Resources.IPAddressInvalid, res) :
                                        ServiceManager.Properties.Resources.HostNameInvalid;
                    System.Windows.Forms.MessageBox.Show(msg, ServiceManager.Properties.Resources.SettingsNameServerIP, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // A caller can tell this from a real match only through valid, which is false
                    // here.
                    return true;
                }
                else
                    return false;
            }
            // Each later check returns false at the first mismatch with valid still true; for
            // example, ComPort 1 against 2 passes the ServerIP and ServerPort checks and stops at
            // the ComPort check.
            if (ServerPort != settings.ServerPort)                  return false;
            if (ComPort != settings.ComPort)                        return false;
            if (SetVMTime != settings.SetVMTime)                    return false;
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize)  return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) return false;
                
            return true;
        }

        /// <summary>
        /// default implementation of clone function; it also clones the reference members !
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies field values, so reference-type fields end up shared between
            // the copy and the original; the ones declared in this class are strings, which cannot
            // be changed in place.
            return this.MemberwiseClone();
        }
    }
}
