/*
 * Holds the update service's settings as public fields for XML serialization, with lowercase
 * XmlIgnore properties that show them in a property grid; the two bool options use
 * ServiceManager.BoolConverter. IsEquals compares every field except Version and returns false at
 * the first difference. It takes no valid parameter, shows no dialog and checks no address. Clone
 * is shallow, which is a full copy here because all fields are strings or value types.
 */
using ServiceManager;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Update
{
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        public string Version = "";
        /// <summary>
        /// The two ports are separate settings; nothing here requires them to differ, so equal
        /// values are accepted.
        /// </summary>
        public int SystemUpdaterPort = DefaultSystemUpdaterPort;
        public int UpdateManagerPort = DefaultUpdateManagerPort;
        public long BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;
        public long RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;
        public bool UseFTPS = DefaultUseFTPS;
        public bool AcceptSelfSignedCertificate = DefaultAcceptSelfSignedCertificate;

        // Constants
        public const string DefaultVersion = "";
        public const int DefaultSystemUpdaterPort = 19200;
        public const int DefaultUpdateManagerPort = 19201;
        public const long DefaultBaseLogFileMaxSize = 10L;
        public const long DefaultRollingLogFileMaxSize = 5L;
        /// <summary>
        /// Both bool defaults are true, so a new instance starts with UseFTPS and
        /// AcceptSelfSignedCertificate on.
        /// </summary>
        public const bool DefaultUseFTPS = true;
        public const bool DefaultAcceptSelfSignedCertificate = true;

        /// <summary>
        /// Version has no DefaultValue, is read-only in the grid and is not compared by IsEquals,
        /// so a differing Version alone still yields true.
        /// </summary>
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnlyAttribute(true)]
        [XmlIgnore]
        public string version { get { return Version; } set { Version = value; } }

        [DefaultValue(DefaultSystemUpdaterPort)]
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionUpdateServiceSystemUpdaterPort", "SettingsNameUpdateServiceSystemUpdaterPort")]
        [XmlIgnore]
        public int systemUpdaterPort { get { return SystemUpdaterPort; } set { SystemUpdaterPort = value; } }

        [DefaultValue(DefaultUpdateManagerPort)]
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionUpdateUpdateManagerPort", "SettingsNameUpdateServiceUpdateManagerPort")]
        [XmlIgnore]
        public int updateManagerPort { get { return UpdateManagerPort; } set { UpdateManagerPort = value; } }
                
        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public long baseLogFileMaxSize { get { return BaseLogFileMaxSize; } set { BaseLogFileMaxSize = value; } }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public long rollingLogFileMaxSize { get { return RollingLogFileMaxSize; } set { RollingLogFileMaxSize = value; } }

        [DefaultValue(DefaultUseFTPS)]
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionUseFTPS", "SettingsNameUseFTPS")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool useFTPS { get { return UseFTPS; } set { UseFTPS = value;} }
        
        /// <summary>
        /// The property is named scceptSelfSignedCertificate but reads and writes
        /// AcceptSelfSignedCertificate; XML uses the field name because this property is XmlIgnore.
        /// </summary>
        [DefaultValue(DefaultAcceptSelfSignedCertificate)]
        [GlobalizedProperty("SettingsUpdateServiceCategory", "SettingsDescriptionAcceptSelfSignedCertificate", "SettingsNameAcceptSelfSignedCertificate")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool scceptSelfSignedCertificate { get { return AcceptSelfSignedCertificate; } set { AcceptSelfSignedCertificate = value; } }

        /// <summary>
        /// Fields are compared in declaration order, and the first mismatch returns false. Example:
        /// two instances that differ only in UseFTPS pass the four numeric checks and return false
        /// at the UseFTPS check.
        /// </summary>
        public bool IsEquals(ServiceSettings settings)
        {
            // Check if any network setting has changed
            if (SystemUpdaterPort != settings.SystemUpdaterPort) 
                return false;
            if (UpdateManagerPort != settings.UpdateManagerPort) 
                return false;
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize)
                return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize)
                return false;
            if(UseFTPS != settings.UseFTPS)
                return false;
            if (AcceptSelfSignedCertificate != settings.AcceptSelfSignedCertificate)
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
