/*
 * Holds the ONVIF access control service's settings, including a list of door controllers. As
 * XML-serialized public fields, they sit behind XmlIgnore wrapper properties that carry the editor
 * attributes. Clone copies the door controller list and each entry, so a copy can be edited
 * without touching the original. IsEquals compares two instances but also changes its own
 * instance: before comparing, it passes each non-empty password that is not already Base64 through
 * the AES helper, so the passwords it compares, and the ones it leaves behind, are in that stored
 * form. A changed management server address is validated, and an invalid one is reported in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using ServiceManager;
using ServiceManager.Properties;


namespace ONVIFAccessControl
{
    #region Settings classes

    /// <summary>
    /// The defaults are const so they can serve as DefaultValue arguments and as field initializers
    /// alike.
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
        public const int DefaultNettermPort = 7020;

        /// <summary>
        /// Default Management Server IP
        /// </summary>
        public const string DefaultManagementServerIP = "127.0.0.1";

        /// <summary>
        /// Default Management Server Port
        /// </summary>
        public const int DefaultManagementServerPort = 19002;

        #endregion Default settings values

        #region Public Properties

        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionVersion",
                                     "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnoreAttribute]
        public string version { get { return Version; } set { Version = value; } }

        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionBaseLogFileMaxSize",
                                     "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnoreAttribute]
        public int baseLogFileMaxSize { get { return BaseLogFileMaxSize; } set { BaseLogFileMaxSize = value; } }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionRollingLogFileMaxSize",
                                     "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnoreAttribute]
        public int rollingLogFileMaxSize { get { return RollingLogFileMaxSize; } set { RollingLogFileMaxSize = value; } }

        [DefaultValue(DefaultNettermPort)]
        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionNettermPort",
                                     "SettingsNameNettermPort")]
        [XmlIgnoreAttribute]
        public int nettermPort { get { return NettermPort; } set { NettermPort = value; } }

        /// <summary>
        /// AutoStringConverter handles the text conversion in the editor. The address itself is not
        /// checked here; it is checked in IsEquals, and only when it differs from the instance
        /// compared against.
        /// </summary>
        [DefaultValue(DefaultManagementServerIP)]
        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionManagementServerIP",
                                     "SettingsNameServerIP")]
        [TypeConverterAttribute(typeof(AutoStringConverter))]
        [XmlIgnoreAttribute]
        public string managementServerIP
        {
            get { return ManagementServerIP; }
            set { ManagementServerIP = value; }
        }

        [DefaultValue(DefaultManagementServerPort)]
        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionManagementServerPort",
                                     "SettingsNameManagementServerPort")]
        [XmlIgnoreAttribute]
        public int managementServerPort { get { return ManagementServerPort; } set { ManagementServerPort = value; } }

        /// <summary>
        /// Returns the same list object as DoorControllerList, not a copy, so an editor that adds,
        /// removes or changes entries changes the field directly.
        /// </summary>
        [GlobalizedPropertyAttribute("SettingsONVIFAccessControlCategory",
                                     "SettingsDescriptionONVIFAccessControlDoorControllerList",
                                     "SettingsNameONVIFAccessControlDoorControllerList")]
        [XmlIgnoreAttribute]
        public List<DoorController> doorControllerList { get { return DoorControllerList; } set { DoorControllerList = value; } }

        #endregion Public Properties

        #region Public Fields

        [XmlElement("Version")]
        public string Version = DefaultVersion;

        [XmlElement("BaseLogFileMaxSize")]
        public int BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;

        [XmlElement("RollingLogFileMaxSize")]
        public int RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;

        [XmlElement("NettermPort")]
        public int NettermPort = DefaultNettermPort;

        [XmlElement("ManagementServerIP")]
        public string ManagementServerIP = DefaultManagementServerIP;

        [XmlElement("ManagementServerPort")]
        public int ManagementServerPort = DefaultManagementServerPort;

        /// <summary>
        /// Starts as an empty list rather than null, so Count and foreach in IsEquals and Clone
        /// work on a freshly built instance.
        /// </summary>
        [XmlElement("DoorControllerList")]
        public List<DoorController> DoorControllerList = new List<DoorController>();
        
        #endregion Public Fields

        #region Public methods

        /// <summary>
        /// Returns whether this instance matches settings and, through valid, whether a changed
        /// ManagementServerIP passed validation. Fields are compared in order and the first
        /// difference decides the result. Version is not compared.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // Set first so that valid is assigned on every return path, as an out parameter
            // requires; only a failed address check turns it false.
            valid = true;

            // A password typed in the door controller editor is stored obfuscated; an empty one
            // (a new door controller) stays as it is.
            foreach (DoorController doorController in DoorControllerList)
                if (!string.IsNullOrEmpty(doorController.DoorControllerPassword) && !AES.IsBase64(doorController.DoorControllerPassword))
                    doorController.DoorControllerPassword = AES.ObfuscatePassword(doorController.DoorControllerPassword);

            // The password loop above runs before any comparison, so it changes this instance's
            // door controllers even when an earlier field already decides the result. A password
            // that AES.IsBase64 accepts is left unchanged.
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize) return false;

            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) return false;

            if (NettermPort != settings.NettermPort) return false;

            // Only a changed address is validated; an unchanged one is never rechecked.
            if (ManagementServerIP != settings.ManagementServerIP)
            {
                UriHostNameType type = ServicesSettings.CheckValidIpOrDns(ManagementServerIP, out valid);

                if (!valid)
                {
                    // When the detected type is IPv4 or IPv6, the message is IPAddressInvalid
                    // formatted with that type; for any other type it is HostNameInvalid.
                    MessageBox.Show((type == UriHostNameType.IPv4 || type == UriHostNameType.IPv6) ? String.Format(Resources.IPAddressInvalid, type) :
                                    Resources.HostNameInvalid,
                                    Resources.SettingsNameServerIP,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                    
                    // Here valid is false, so this true differs from a real match, which returns
                    // true with valid still true.
                    return true;  // to save setting because ‘OK’ button was clicked 
                }

                // A valid but changed address makes the settings differ, so the remaining fields
                // are not compared.
                return false;
            }

            if (ManagementServerPort != settings.ManagementServerPort) return false;

            // Door controllers are compared pair by pair by position, so the same controllers in a
            // different order count as different. Example: lists [A, B] and [B, A] of equal length
            // fail on the first pair, and lists of different lengths fail without comparing any
            // entry.
            if (DoorControllerList.Count == settings.DoorControllerList.Count)
            {
                foreach (DoorController doorController in DoorControllerList)
                {
                    // DoorController does not override Equals, so IndexOf finds the entry's
                    // position by reference. CompareTo returns -1 for any differing property.
                    if (doorController.CompareTo(settings.DoorControllerList[DoorControllerList.IndexOf(doorController)]) == -1) return false;
                }
            }
            else return false;

            return true;
        }

        public object Clone()
        {
            // MemberwiseClone alone would leave the copy sharing one list with this instance.
            // Giving the copy a new list of cloned entries keeps edits to the copy's door
            // controllers away from the original.
            ServiceSettings clone = (ServiceSettings)MemberwiseClone();

            clone.DoorControllerList = new List<DoorController>();

            foreach (DoorController doorController in DoorControllerList)
            {
                clone.DoorControllerList.Add((DoorController)doorController.Clone());
            }

            return clone;
        }

        #endregion Public methods
    }

    /// <summary>
    /// One door controller entry, stored as a child element of DoorControllerList. Its properties
    /// are auto-properties with no initializers, so a new entry starts with null strings, port and
    /// fault input 0, and authentication false.
    /// </summary>
    public class DoorController : ICloneable, IComparable<DoorController>
    {
        #region Public Properties

        [XmlElement("DoorControllerIP")]
        public string DoorControllerIP { get; set; }

        [XmlElement("DoorControllerPort")]
        public int DoorControllerPort { get; set; }

        [XmlElement("DoorControllerAuthentication")]
        public bool DoorControllerAuthentication { get; set; }

        [XmlElement("DoorControllerUser")]
        public string DoorControllerUser { get; set; }

        [XmlElement("DoorControllerPassword")]
        public string DoorControllerPassword { get; set; }

        [XmlElement("DoorControllerFaultInput")]
        public int DoorControllerFaultInput { get; set; }

        #endregion Public Properties

        #region Public methods

        /// <summary>
        /// Every property is a string, an int or a bool, so a memberwise copy is fully independent
        /// of the source entry.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Serves as an equality test, not an ordering: it returns -1 at the first of the six
        /// properties that differs and 0 when all match, and never returns 1. Strings are compared
        /// with !=, which is ordinal and case-sensitive, so null and an empty string count as
        /// different. The other argument must not be null.
        /// </summary>
        public int CompareTo(DoorController other)
        {
            if (DoorControllerIP != other.DoorControllerIP) return -1;

            if (DoorControllerPort != other.DoorControllerPort) return -1;

            if (DoorControllerAuthentication != other.DoorControllerAuthentication) return -1;

            if (DoorControllerUser != other.DoorControllerUser) return -1;

            if (DoorControllerPassword != other.DoorControllerPassword) return -1; 

            if (DoorControllerFaultInput != other.DoorControllerFaultInput) return -1;

            return 0;
        }

        #endregion Public methods
    }

    #endregion Settings classes
}
