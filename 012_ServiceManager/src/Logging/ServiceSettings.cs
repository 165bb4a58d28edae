/*
 * Holds the logging service's settings as public fields serialized to XML, mirrored by lowercase
 * XmlIgnore properties for a property grid. The bool flags are shown through
 * ServiceManager.BoolConverter, and the paths and server IP through AutoStringConverter. IsEquals
 * walks the fields in a fixed order and returns false at the first difference. A changed
 * management server IP is checked with ServicesSettings.CheckValidIpOrDns, and an invalid one
 * shows a warning dialog and returns true with valid set false. Clone is a shallow copy, which is
 * complete here because every field is a string, int or bool.
 */
using ServiceManager;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Logging
{
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        public string Version = "";
        public int BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;
        public int RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;
        /// <summary>
        /// IsEquals compares NettermPort before the IP, so a port change returns false even when
        /// the IP has also changed.
        /// </summary>
        public int NettermPort = DefaultNettermPort;
        public string ManagementServerIP = DefaultManagementServerIP;
        public int ManagementServerPort = DefaultManagementServerPort;
        public string LogPath = DefaultLogPath;
        /// <summary>
        /// No range is enforced here; zero or negative values are stored and compared like any
        /// other.
        /// </summary>
        public int NbDaysToKeepLogs = DefaultNbDaysToKeepLogs;
        public string AlertPath = DefaultAlertPath;
        public bool WriteInfoLog = DefaultWriteInfoLog;
        public bool WriteAlerLog = DefaultWriteAlerLog;
        /// <summary>
        /// Initialized with the literal false, the same value as DefaultWriteSingleAlertFile.
        /// </summary>
        public bool WriteSingleAlertFile = false;

        // Constants
        public const string DefaultVersion = "";
        /// <summary>
        /// These literals double as DefaultValue arguments, which must be compile-time constants.
        /// </summary>
        public const int DefaultBaseLogFileMaxSize = 10;
        public const int DefaultRollingLogFileMaxSize = 5;
        public const int DefaultNettermPort = 7021;
        public const string DefaultManagementServerIP = "127.0.0.1";
        public const int DefaultManagementServerPort = 19002;
        public const string DefaultLogPath = "C:\\Valdavia\\VideoManager\\Operator logs";
        public const int DefaultNbDaysToKeepLogs = 7;
        public const string DefaultAlertPath = "C:\\Program Files\\Alerting\\Draft";
        public const bool DefaultWriteInfoLog = true;
        public const bool DefaultWriteAlerLog = true;
        public const bool DefaultWriteSingleAlertFile = false;

        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnlyAttribute(true)]
        [XmlIgnore]
        public string version { get { return Version; } set { Version = value; } }

        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public int baseLogFileMaxSize { get { return BaseLogFileMaxSize; } set { BaseLogFileMaxSize = value; } }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public int rollingLogFileMaxSize { get { return RollingLogFileMaxSize; } set { RollingLogFileMaxSize = value; } }

        [DefaultValue(DefaultNettermPort)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionNettermPort", "SettingsNameNettermPort")]
        [XmlIgnore]
        public int nettermPort { get { return NettermPort; } set { NettermPort = value; } }

        [DefaultValue(DefaultManagementServerIP)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionManagementServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string managementServerIP { get { return ManagementServerIP; } set { ManagementServerIP = value; } }

        [DefaultValue(DefaultManagementServerPort)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionManagementServerPort", "SettingsNameManagementServerPort")]
        [XmlIgnore]
        public int managementServerPort { get { return ManagementServerPort; } set { ManagementServerPort = value; } }

        [DefaultValue(DefaultLogPath)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionLoggingLogPath", "SettingsNameLoggingLogPath")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string logPath { get { return LogPath; } set { LogPath = value; } }

        [DefaultValue(DefaultNbDaysToKeepLogs)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionLoggingNbDaysToKeepLogs", "SettingsNameLoggingNbDaysToKeepLogs")]
        [XmlIgnore]
        public int nbDaysToKeepLogs { get { return NbDaysToKeepLogs; } set { NbDaysToKeepLogs = value; } }

        [DefaultValue(DefaultAlertPath)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionLoggingAlertPath", "SettingsNameLoggingAlertPath")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string alertPath { get { return AlertPath; } set { AlertPath = value; } }

        [DefaultValue(DefaultWriteInfoLog)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionLoggingWriteInfoLog", "SettingsNameLoggingWriteInfoLog")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool writeInfoLog { get { return WriteInfoLog; } set { WriteInfoLog = value; } }

        [DefaultValue(DefaultWriteAlerLog)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionLoggingWriteAlerLog", "SettingsNameLoggingWriteAlerLog")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool writeAlerLog { get { return WriteAlerLog; } set { WriteAlerLog = value; } }

        [DefaultValue(DefaultWriteSingleAlertFile)]
        [GlobalizedProperty("SettingsLoggingCategory", "SettingsDescriptionLoggingWriteSingleAlertFile", "SettingsNameLoggingWriteSingleAlertFile")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool writeSingleAlertFile { get { return WriteSingleAlertFile; } set { WriteSingleAlertFile = value; } }

        /// <summary>
        /// The log sizes and Netterm port are compared first, then the IP, whose branch returns in
        /// every case. ManagementServerPort, the paths and the write flags are therefore compared
        /// only when the IP matches. Example: a valid new IP plus a new LogPath returns false at
        /// the IP branch; an invalid new IP plus a new LogPath returns true with valid false.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // Assigned before the checks so that every return outside failed IP validation leaves
            // valid true.
            valid = true;
            // Check if any network setting has changed
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize) 
                return false; // Restart required
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) 
                return false; // Restart required
            if (NettermPort != settings.NettermPort)
                return false;
            if (ManagementServerIP != settings.ManagementServerIP)
            {
                // The host type picks the warning text: IPv4 or IPv6 formats the type into the IP
                // message, and other results use the host-name message.
                UriHostNameType type = ServicesSettings.CheckValidIpOrDns(ManagementServerIP, out valid);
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
            if (ManagementServerPort != settings.ManagementServerPort) 
                return false; // Restart required
            // String != is ordinal and case-sensitive, so changing only the letter case of a path
            // counts as a difference.
            if (LogPath != settings.LogPath) 
                return false; // Restart required
            if (NbDaysToKeepLogs != settings.NbDaysToKeepLogs) 
                return false; // Restart required
            if (AlertPath != settings.AlertPath) 
                return false; // Restart required
            if (WriteInfoLog != settings.WriteInfoLog) 
                return false; // Restart required
            if (WriteAlerLog != settings.WriteAlerLog) 
                return false; // Restart required
            // This is the last field checked, so reaching the final return means every compared
            // field matched.
            if (WriteSingleAlertFile != settings.WriteSingleAlertFile)
                return false;
            // Else no difference
            return true;
        }

        // Objects
        public object Clone()
        {
            // All fields are strings or value types, so the copy shares nothing that can be
            // changed through the original.
            return MemberwiseClone();
        }
    }
}
