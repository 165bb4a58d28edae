/*
 * Holds the backup service's settings in two views: public fields plus nested Netterm, Process and
 * BindAddress objects, which XML serialization writes, and lowercase wrapper properties marked
 * XmlIgnore, which read and write the same values for a property grid. IsEquals compares this
 * instance with another and returns false as soon as a field differs, which the inline comments
 * treat as needing a restart. A changed management bind address is first checked with
 * ServicesSettings.CheckValidIpOrDns; when it is invalid, a warning dialog is shown and true is
 * returned. Clone copies the nested objects so that an edited copy never shares them with the
 * original.
 */
using ServiceManager;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Backup
{
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        public string FileVersion = "";
        /// <summary>
        /// Each field starts at its Default constant, and XmlSerializer builds objects through the
        /// parameterless constructor, so elements missing from the XML keep these defaults.
        /// </summary>
        public int ManagementServerPort = DefaultManagementServerPort;
        public int ReadBufferSizeKB = DefaultReadBufferSizeKB;
        /// <summary>
        /// The nested objects are created here so they are never null on a new instance; the
        /// wrapper properties below dereference them without checks.
        /// </summary>
        public Netterm Netterm = new Netterm();
        public Process Process = new Process();
        public BindAddress BindAddress = new BindAddress();

        // Constants
        public const string DefaultFileVersion = "";
        public const int DefaultManagementServerPort = 18010;
        public const int DefaultReadBufferSizeKB = 1024;

        /// <summary>
        /// XmlIgnore on every wrapper property keeps each value from being written twice, once
        /// through its field and once through the property; ReadOnly keeps the version from being
        /// edited in the grid.
        /// </summary>
        [GlobalizedProperty("SettingsBackupCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnlyAttribute(true)]
        [XmlIgnore]
        public string fileVersion { get { return FileVersion; } set { FileVersion = value; } }

        /// <summary>
        /// DefaultValue lets a property grid mark a value that differs from the constant and reset
        /// it to that constant.
        /// </summary>
        [DefaultValue(DefaultManagementServerPort)]
        [GlobalizedProperty("SettingsBackupCategory", "SettingsDescriptionManagementServerPort", "SettingsNameManagementServerPort")]
        [XmlIgnore]
        public int managementServerPort { get { return ManagementServerPort; } set { ManagementServerPort = value; } }

        [DefaultValue(DefaultReadBufferSizeKB)]
        [GlobalizedProperty("SettingsBackupCategory", "SettingsDescriptionBackupReadBufferSizeKB", "SettingsNameBackupReadBufferSizeKB")]
        [XmlIgnore]
        public int readBufferSizeKB { get { return ReadBufferSizeKB; } set { ReadBufferSizeKB = value; } }

        // Netterm
        [DefaultValue(Netterm.DefaultNettermPort)]
        [GlobalizedProperty("SettingsBackupCategoryNetterm", "SettingsDescriptionNettermPort", "SettingsNameNettermPort")]
        [XmlIgnore]
        public int nettermPort { get { return Netterm.NettermPort; } set { Netterm.NettermPort = value; } }

        [DefaultValue(Netterm.DefaultBaseLogFileMaxSizeMB)]
        [GlobalizedProperty("SettingsBackupCategoryNetterm", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public long baseLogFileMaxSize { get { return Netterm.BaseLogFileSizeMB; } set { Netterm.BaseLogFileSizeMB = value; } }

        [DefaultValue(Netterm.DefaultRollingLogFileMaxSizeMB)]
        [GlobalizedProperty("SettingsBackupCategoryNetterm", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public long rollingLogFileMaxSize { get { return Netterm.RollingLogFileSizeMB; } set { Netterm.RollingLogFileSizeMB = value; } }

        // Process
        [DefaultValue(Process.DefaultPriority)]
        [GlobalizedProperty("SettingsBackupCategoryProcess", "SettingsDescriptionBackupPriority", "SettingsNameBackupPriority")]
        [ReadOnlyAttribute(true)]
        [XmlIgnore]
        public System.Diagnostics.ProcessPriorityClass priority { get { return Process.Priority; } set { Process.Priority = value; } }

        [DefaultValue(Process.DefaultRestartServiceTimeoutSec)]
        [GlobalizedProperty("SettingsBackupCategoryProcess", "SettingsDescriptionBackupRestartServiceTimeoutSec", "SettingsNameBackupRestartServiceTimeoutSec")]
        [XmlIgnore]
        public int restartServiceTimeoutSec { get { return Process.RestartServiceTimeoutSec; } set { Process.RestartServiceTimeoutSec = value; } }

        // Bind Address
        [DefaultValue(BindAddress.DefaultBindAddressManagement)]
        [GlobalizedProperty("SettingsManagerCategoryBindAddress", "SettingsDescriptionBindAddressManagement", "SettingsNameBindAddressManagement")]
        [XmlIgnore]
        public string bindAddressClients { get { return BindAddress.BindAddressManagement; } set { BindAddress.BindAddressManagement = value; } }

        /// <summary>
        /// Returns true when nothing differs, or when the bind address differs and fails
        /// validation, and returns false at the first other difference; valid is false only when
        /// validation fails. Example: a ReadBufferSizeKB of 2048 compared with 1024 returns false
        /// at the second check, with valid still true.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            valid = true;
            // Check if any network setting has changed
            if (ManagementServerPort != settings.ManagementServerPort)
                return false; // Restart required
            // Reads through the readBufferSizeKB wrapper, which returns ReadBufferSizeKB, so it
            // compares the same value as the field.
            if (readBufferSizeKB != settings.readBufferSizeKB)
                return false; // Restart required
            // Netterm
            if (Netterm.NettermPort != settings.Netterm.NettermPort)
                return false; // Restart required
            if (Netterm.BaseLogFileSizeMB != settings.Netterm.BaseLogFileSizeMB)
                return false; // Restart required
            if (Netterm.RollingLogFileSizeMB != settings.Netterm.RollingLogFileSizeMB)
                return false; // Restart required
            // Process
            if (Process.Priority != settings.Process.Priority)
                return false; // Restart required
            if (Process.RestartServiceTimeoutSec != settings.Process.RestartServiceTimeoutSec)
                return false; // Restart required
            // Bind Address
            if (string.IsNullOrEmpty(BindAddress.BindAddressManagement) && BindAddress.BindAddressManagement != settings.BindAddress.BindAddressManagement)
                return false; // Restart required
            // Reached only when every earlier field matches; the address that is validated is this
            // instance's, not the other's.
            if (BindAddress.BindAddressManagement != settings.BindAddress.BindAddressManagement)
            {
                // The returned host type picks the message: IPv4 or IPv6 formats the type into the
                // IP text, and anything else uses the host-name text.
                UriHostNameType type = ServicesSettings.CheckValidIpOrDns(BindAddress.BindAddressManagement, out valid);
                if (!valid)
                {
                    MessageBox.Show(
                        ((type == UriHostNameType.IPv4) || (type == UriHostNameType.IPv6)) ? string.Format(ServiceManager.Properties.Resources.IPAddressInvalid, type) : ServiceManager.Properties.Resources.HostNameInvalid,
                        ServiceManager.Properties.Resources.SettingsNameManagerBindAddressClients,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1
                    );
                    // Returning true with valid false reports the invalid address instead of a
                    // change.
                    return true; // Invalid
                }
                return false; // Restart only if valid
            }
            // Else no difference
            return true;
        }

        // Objects
        public object Clone()
        {
            // MemberwiseClone would leave the three nested objects shared, so editing the copy
            // would change the original; each one is replaced with its own clone.
            ServiceSettings obj = (ServiceSettings)MemberwiseClone();
            obj.Netterm = Netterm.Clone() as Netterm;
            obj.Process = Process.Clone() as Process;
            obj.BindAddress = BindAddress.Clone() as BindAddress;
            return obj;
        }
    }

    public class Netterm : ICloneable
    {
        public int NettermPort { get; set; }
        public long BaseLogFileSizeMB { get; set; }
        public long RollingLogFileSizeMB { get; set; }

        // Constants
        public const int DefaultNettermPort = 7024;
        public const long DefaultBaseLogFileMaxSizeMB = 10L;
        public const long DefaultRollingLogFileMaxSizeMB = 5L;

        public Netterm()
        {
            NettermPort = DefaultNettermPort;
            BaseLogFileSizeMB = DefaultBaseLogFileMaxSizeMB;
            RollingLogFileSizeMB = DefaultRollingLogFileMaxSizeMB;
        }

        // Objects
        public object Clone()
        {
            // Every member is a value type, so the shallow copy is independent.
            return MemberwiseClone();
        }
    }

    public class Process : ICloneable
    {
        public System.Diagnostics.ProcessPriorityClass Priority { get; set; }
        public int RestartServiceTimeoutSec { get; set; }

        // Constants
        public const System.Diagnostics.ProcessPriorityClass DefaultPriority = System.Diagnostics.ProcessPriorityClass.Normal;
        public const int DefaultRestartServiceTimeoutSec = 60;

        public Process()
        {
            // Assigns Normal directly, which is the same value as DefaultPriority.
            Priority = System.Diagnostics.ProcessPriorityClass.Normal;
            RestartServiceTimeoutSec = DefaultRestartServiceTimeoutSec;
        }

        // Objects
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class BindAddress : ICloneable
    {
        public string BindAddressManagement { get; set; }

        // Constants
        public const string DefaultBindAddressManagement = "";

        public BindAddress()
        {
            BindAddressManagement = DefaultBindAddressManagement;
        }

        // Objects
        public object Clone()
        {
            // The only member is a string, which is immutable, so a later assignment on one copy
            // does not affect the other.
            return MemberwiseClone();
        }
    }
}
