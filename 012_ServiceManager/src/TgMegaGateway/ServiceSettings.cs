/*
 * Models the Tg Mega Gateway settings as public fields, which are what XmlSerializer would
 * persist. Each field is wrapped by a lower-case property that adds grid display attributes and
 * XmlIgnore. The Default constants seed both the field values and the DefaultValue attributes the
 * grid uses to mark changed entries. IsEquals compares a second instance field by field,
 * validating a changed server address first, and Clone returns a shallow copy.
 */
namespace TgMegaGateway
{
    /// <summary>
    /// Settings of the Tg Mega Gateway service, edited from Service Manager
    /// </summary>
    public class ServiceSettings : ServiceManager.GlobalizedSettings, System.ICloneable
    {
        public const string DefaultVersion               = "";
        public const string DefaultLastChange            = "";
        public const string DefaultServerIP              = "127.0.0.1";
        public const int    DefaultServerPort            = 19000;
        public const int    DefaultComPort               = 1;
        /// <summary>
        /// DefaultKeyChan and DefaultResetMegaAfterConnect equal the zero and false that the
        /// uninitialized KeyChan and ResetMegaAfterConnect fields start with; if either constant
        /// changes, those fields will not follow unless given initializers.
        /// </summary>
        public const int    DefaultKeyChan               = 0;
        public const bool   DefaultResetMegaAfterConnect = false;
        public const long   DefaultBaseLogFileMaxSize    = 10;
        public const long   DefaultRollingLogFileMaxSize = 5;

        public int  KeyChan;
        public bool ResetMegaAfterConnect;

        /// <summary>
        /// Read-only in the grid, though the setter remains usable from code; the Version field is
        /// what gets serialized.
        /// </summary>
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [System.ComponentModel.ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string version
        {
            get { return this.Version; }
            set { this.Version = value; }
        }

        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionVersionLastChange", "SettingsNameVersionLastChange")]
        [System.ComponentModel.ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string lastChange
        {
            get { return this.LastChange; }
            set { this.LastChange = value; }
        }

        /// <summary>
        /// SettingsNameServerIP here is the same Resources key that IsEquals uses for its warning
        /// caption.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultServerIP)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [System.ComponentModel.TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [System.Xml.Serialization.XmlIgnore]
        public string serverIP
        {
            get { return this.ServerIP; }
            set { this.ServerIP = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultServerPort)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionGatewayServerPort", "SettingsNameServerPort")]
        [System.Xml.Serialization.XmlIgnore]
        public int serverPort
        {
            get { return this.ServerPort; }
            set { this.ServerPort = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultComPort)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionGatewayComPort", "SettingsNameComPort")]
        [System.Xml.Serialization.XmlIgnore]
        public int comPort
        {
            get { return this.ComPort; }
            set { this.ComPort = value; }
        }

        /// <summary>
        /// There is no range check: any int, negative included, is stored in KeyChan.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultKeyChan)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionGatewayKeyChan", "SettingsNameKeyChan")]
        [System.Xml.Serialization.XmlIgnore]
        public int keyChan
        {
            get { return this.KeyChan; }
            set { this.KeyChan = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultResetMegaAfterConnect)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionTgMegaGatewayResetMegaAfterConnect", "SettingsNameTgMegaGatewayResetMegaAfterConnect")]
        [System.ComponentModel.TypeConverter(typeof(ServiceManager.BoolConverter))]
        [System.Xml.Serialization.XmlIgnore]
        public bool resetMegaAfterConnect
        {
            get { return this.ResetMegaAfterConnect; }
            set { this.ResetMegaAfterConnect = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultBaseLogFileMaxSize)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [System.Xml.Serialization.XmlIgnore]
        public long baseLogFileMaxSize
        {
            get { return this.BaseLogFileMaxSize; }
            // Stored unchanged, so zero or negative sizes are accepted.
            set { this.BaseLogFileMaxSize = value; }
        }

        [System.ComponentModel.DefaultValue(DefaultRollingLogFileMaxSize)]
        [ServiceManager.GlobalizedProperty(@"SettingsTgMegaGatewayCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [System.Xml.Serialization.XmlIgnore]
        public long rollingLogFileMaxSize
        {
            get { return this.RollingLogFileMaxSize; }
            set { this.RollingLogFileMaxSize = value; }
        }

        /// <summary>
        /// Storage for the wrappers above; Version and LastChange start empty and are never
        /// compared by IsEquals.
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
        /// Returns true when all compared fields match and false at the first one that differs. The
        /// one exception is a changed ServerIP that fails validation: a warning is shown, valid is
        /// set false and true is returned. settings is read without a null check.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // The version number and last change can only be changed in .xml file so it is not compared

            valid = true;
            // Whenever ServerIP differs this block returns, so KeyChan, ResetMegaAfterConnect and
            // the other fields below are compared only when the addresses match.
            if (ServerIP != settings.ServerIP)
            {
                // Validation runs on this instance's ServerIP, not on the address held by
                // settings.
                System.UriHostNameType res = ServiceManager.ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);
                if (valid == false)
                {
                    // Host type IPv4 or IPv6 selects IPAddressInvalid formatted with that type;
                    // any other result selects HostNameInvalid.
                    System.String msg = (res == System.UriHostNameType.IPv4 || res == System.UriHostNameType.IPv6) ? System.String.Format(ServiceManager.Properties.Resources.IPAddressInvalid, res) :
                                                                                                                     ServiceManager.Properties.Resources.HostNameInvalid;
                    System.Windows.Forms.MessageBox.Show(msg, ServiceManager.Properties.Resources.SettingsNameServerIP, System.Windows.Forms.MessageBoxButtons.OK,
                                           System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // Because true is returned, a caller must check valid to tell this case from a
                    // real match.
                    return true;
                }
                else
                    return false;
            }
            // valid stays true from here on; each mismatch returns false immediately.
            if (ServerPort != settings.ServerPort)                              return false;
            if (ComPort != settings.ComPort)                                    return false;
            if (KeyChan != settings.KeyChan)                                    return false;
            if (ResetMegaAfterConnect != settings.ResetMegaAfterConnect)        return false;
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize)              return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize)        return false;
     
            // For example, two instances equal in all but ResetMegaAfterConnect, false against
            // true, pass the address, port, COM port and KeyChan checks and return false at the
            // reset check.
            return true;
        }

        /// <summary>
        /// default implementation of clone function; it also clones the reference members !
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy; reference-type fields are shared, and the ones
            // declared here are strings, which cannot be modified in place.
            return this.MemberwiseClone();
        }
    }
}
