/*
 * Holds the gateway service's settings as public fields for XML serialization, with lowercase
 * XmlIgnore properties that show the same values in a property grid. IsEquals compares this
 * instance with another, and checks a changed server IP with ServicesSettings.CheckValidIpOrDns
 * before anything else. An invalid IP shows a warning and returns true with valid set false. Clone
 * is shallow, which copies this class fully because every field is a string or a value type.
 */
using ServiceManager;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Gateway
{
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        public string Version = "";
        public string LastChange = "";
        public string ServerIP = DefaultServerIP;
        /// <summary>
        /// Fields start at their Default constants; these are literals, so they can also serve as
        /// DefaultValue attribute arguments.
        /// </summary>
        public int ServerPort = DefaultServerPort;
        public long BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;
        public long RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;

        // Constants
        public const string DefaultVersion = "";
        public const string DefaultLastChange = "";
        public const string DefaultServerIP = "127.0.0.1";
        public const int DefaultServerPort = 19000;
        public const long DefaultBaseLogFileMaxSize = 10L;
        public const long DefaultRollingLogFileMaxSize = 5L;

        [GlobalizedProperty("SettingsGatewayCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnlyAttribute(true)]
        [XmlIgnore]
        public string version { get { return Version; } set { Version = value; } }

        [GlobalizedProperty("SettingsGatewayCategory", "SettingsDescriptionVersionLastChange", "SettingsNameVersionLastChange")]
        [ReadOnlyAttribute(true)]
        [XmlIgnore]
        public string lastChange { get { return LastChange; } set { LastChange = value; } }

        [DefaultValue(DefaultServerIP)]
        [GlobalizedProperty("SettingsGatewayCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string serverIP { get { return ServerIP; } set { ServerIP = value; } }

        [DefaultValue(DefaultServerPort)]
        [GlobalizedProperty("SettingsGatewayCategory", "SettingsDescriptionGatewayServerPort", "SettingsNameServerPort")]
        [XmlIgnore]
        public int serverPort { get { return ServerPort; } set { ServerPort = value; } }

        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsGatewayCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public long baseLogFileMaxSize { get { return BaseLogFileMaxSize; } set { BaseLogFileMaxSize = value; } }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsGatewayCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public long rollingLogFileMaxSize { get { return RollingLogFileMaxSize; } set { RollingLogFileMaxSize = value; } }

        /// <summary>
        /// The IP check runs first and returns in every case, so when ServerIP differs the port and
        /// log sizes are never compared. Example: an invalid new ServerIP together with a new
        /// ServerPort returns true with valid false; with a valid IP the same pair returns false.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            valid = true;
            // Check if any network setting has changed
            if (ServerIP != settings.ServerIP)
            {
                // The host type picks the warning text: IPv4 or IPv6 formats the type into the IP
                // message, and any other result uses the host-name message.
                UriHostNameType type = ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);
                if (!valid)
                {
                    MessageBox.Show(
                        ((type == UriHostNameType.IPv4) || (type == UriHostNameType.IPv6)) ? string.Format(ServiceManager.Properties.Resources.IPAddressInvalid, type) : ServiceManager.Properties.Resources.HostNameInvalid,
                        ServiceManager.Properties.Resources.SettingsNameServerIP,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1
                    );
                    // Returning true with valid false reports the invalid IP instead of a change.
                    return true; // Invalid
                }
                return false; // Restart only if valid
            }
            // Reached only when ServerIP matches; each remaining difference returns false with
            // valid still true.
            if (ServerPort != settings.ServerPort) 
                return false;
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize) 
                return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) 
                return false;
            // Else no difference
            return true;
        }

        // Objects
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
