/*
 * Holds the monitoring service's settings in two layers. The public fields are what XmlSerializer
 * reads and writes, under the element names in their XmlElement attributes. The lowercase wrapper
 * properties, marked XmlIgnore, carry the editor attributes and read and write those same fields.
 * Each field starts at a matching const default, so a fresh object keeps that default, and so does
 * one read from XML that lacks the element. Clone gives an independent copy, and IsEquals compares
 * two instances field by field and reports whether every compared field matches.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ServiceManager;

namespace Monitoring
{
    #region Settings classes

    /// <summary>
    /// The defaults are declared const because attribute arguments such as DefaultValue must be
    /// compile-time constants. The same const also initializes the matching field, so the value the
    /// designer treats as default and the real starting value come from one place.
    /// </summary>
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        #region Default settings values

        /// <summary>
        /// Default version of ServiceSettings.dll
        /// </summary>
        public const string DefaultVersion = "";

        /// <summary>
        /// Default Netterm socket connection port
        /// </summary>
        public const int DefaulNettermPort = 7018;

        /// <summary>
        /// Default VMS Management Control Service socket connection port
        /// </summary>
        public const int DefaultManagementPort = 19110;

        /// <summary>
        /// Default base log file maximum size 
        /// </summary>
        public const int DefaultBaseLogFileMaxSize = 10;

        /// <summary>
        /// Default rolling log file maximum size 
        /// </summary>
        public const int DefaultRollingLogFileMaxSize = 5;

        /// <summary>
        /// Default value in seconds for the service updating period
        /// </summary>
        public const int DefaultMonitoringServiceUpdateTime = 10;

        /// <summary>
        /// Default CPULoadSamples 
        /// </summary>
        public const int DefaultCPULoadSamples = 10;

        /// <summary>
        /// Default NetworkAdapterLoadSamples
        /// </summary>
        public const int DefaultNetworkAdapterLoadSamples = 10;

        /// <summary>
        /// Default HarddiskLoadSamples
        /// </summary>
        public const int DefaultHarddiskLoadSamples = 10;

        #endregion Default settings values

        #region Public Properties

        /// <summary>
        /// ReadOnly(true) keeps Version from being edited, and IsEquals never compares it, so
        /// Version is shown but a different Version alone never makes two instances unequal.
        /// </summary>
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionVersion",
                                     "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnoreAttribute]
        public string version { get { return Version; } set { Version = value; } }

        /// <summary>
        /// DefaultValue only tells a designer which value counts as the default, for example for
        /// reset. It assigns nothing; the field initializer below does. The getter and setter go
        /// straight to NettermPort, so an edit here is what gets serialized.
        /// </summary>
        [DefaultValue(DefaulNettermPort)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionNettermPort",
                                     "SettingsNameMonitoringNettermPort")]
        [XmlIgnoreAttribute]
        public int nettermPort { get { return NettermPort; } set { NettermPort = value; } }

        [DefaultValue(DefaultManagementPort)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionMonitoringManagementPort",
                                     "SettingsNameMonitoringManagementPort")]
        [XmlIgnoreAttribute]
        public int managementPort { get { return ManagementPort; } set { ManagementPort = value; } }

        /// <summary>
        /// The log size settings are plain ints with no range check in this class, so any int,
        /// including zero or a negative number, is stored and compared as given.
        /// </summary>
        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionBaseLogFileMaxSize",
                                     "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnoreAttribute]
        public int baseLogFileMaxSize { get { return BaseLogFileMaxSize; } set { BaseLogFileMaxSize = value; } }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionRollingLogFileMaxSize",
                                     "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnoreAttribute]
        public int rollingLogFileMaxSize { get { return RollingLogFileMaxSize; } set { RollingLogFileMaxSize = value; } }

        [DefaultValue(DefaultMonitoringServiceUpdateTime)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionMonitoringMonitoringServiceUpdateTime",
                                     "SettingsNameMonitoringMonitoringServiceUpdateTime")]
        [XmlIgnoreAttribute]
        public int monitoringServiceUpdateTime { get { return MonitoringServiceUpdateTime; } set { MonitoringServiceUpdateTime = value; } }

        /// <summary>
        /// The three sample-count settings are independent fields that each default to 10, and
        /// IsEquals checks all three.
        /// </summary>
        [DefaultValue(DefaultCPULoadSamples)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionMonitoringCPULoadSamples",
                                     "SettingsNameMonitoringCPULoadSamples")]
        [XmlIgnoreAttribute]
        public int cpuLoadSamples { get { return CPULoadSamples; } set { CPULoadSamples = value; } }

        [DefaultValue(DefaultNetworkAdapterLoadSamples)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionMonitoringNetworkAdapterLoadSamples",
                                     "SettingsNameMonitoringNetworkAdapterLoadSamples")]
        [XmlIgnoreAttribute]
        public int networkAdapterLoadSamples { get { return NetworkAdapterLoadSamples; } set { NetworkAdapterLoadSamples = value; } }

        [DefaultValue(DefaultHarddiskLoadSamples)]
        [GlobalizedPropertyAttribute("SettingsMonitoringCategory",
                                     "SettingsDescriptionMonitoringHarddiskLoadSamples",
                                     "SettingsNameMonitoringHarddiskLoadSamples")]
        [XmlIgnoreAttribute]
        public int harddiskLoadSamples { get { return HarddiskLoadSamples; } set { HarddiskLoadSamples = value; } }

        #endregion Public Properties

        #region Public Fields

        /// <summary>
        /// XmlSerializer writes public fields as well as public read/write properties. The
        /// XmlIgnore on the wrappers above is what keeps each value from being written twice; only
        /// these fields and their element names appear in the XML.
        /// </summary>
        [XmlElement("Version")]
        public string Version = DefaultVersion;

        [XmlElement("NettermPort")]
        public int NettermPort = DefaulNettermPort;

        [XmlElement("ManagementPort")]
        public int ManagementPort = DefaultManagementPort;

        [XmlElement("BaseLogFileMaxSize")]
        public int BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;

        [XmlElement("RollingLogFileMaxSize")]
        public int RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;

        [XmlElement("MonitoringServiceUpdateTime")]
        public int MonitoringServiceUpdateTime = DefaultMonitoringServiceUpdateTime;

        [XmlElement("CPULoadSamples")]
        public int CPULoadSamples = DefaultCPULoadSamples;

        [XmlElement("NetworkAdapterLoadSamples")]
        public int NetworkAdapterLoadSamples = DefaultNetworkAdapterLoadSamples;

        [XmlElement("HarddiskLoadSamples")]
        public int HarddiskLoadSamples = DefaultHarddiskLoadSamples;
        
        #endregion Public Fields

        #region Public methods

        /// <summary>
        /// Compares the eight numeric fields in declaration order, returns false at the first
        /// difference and returns true only if all of them match; Version is skipped. The settings
        /// argument must not be null, because its fields are read without a check. Example: two
        /// instances that differ only in Version and in CPULoadSamples (10 against 20) return false
        /// at the CPULoadSamples check.
        /// </summary>
        public bool IsEquals(ServiceSettings settings)
        {
            if (NettermPort != settings.NettermPort) return false;

            if (ManagementPort != settings.ManagementPort) return false;

            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize) return false;

            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) return false;

            if (MonitoringServiceUpdateTime != settings.MonitoringServiceUpdateTime) return false;

            if (CPULoadSamples != settings.CPULoadSamples) return false;

            if (NetworkAdapterLoadSamples != settings.NetworkAdapterLoadSamples) return false;

            if (HarddiskLoadSamples != settings.HarddiskLoadSamples) return false;

            return true;
        }

        /// <summary>
        /// MemberwiseClone copies every field. All of them are ints or a string, and strings are
        /// immutable, so changing the copy never changes this instance.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion Public methods

    }

    #endregion Settings classes
}
