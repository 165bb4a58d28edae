/*
 * Holds the diagnostic service settings: server and bind addresses, server port, log size limits,
 * trap receiver and polling ports with their disable flags, and the agent and manager lists.
 * Public fields store the values, and XmlIgnore'd lower-case properties wrap the same fields with
 * display attributes, so XML serialization writes each value once. IsEquals decides whether
 * another instance holds the same values and validates a changed ServerIP on the way. Clone makes
 * a copy whose lists are independent of the original's.
 */
#region usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ServiceManager;
using ServiceManager.Properties;

#endregion usings

namespace Diagnostic
{
    public class ServiceSettings : GlobalizedSettings, ICloneable
    {
        #region members

        /// <summary>
        /// ServerIP and BindAddress both default to the loopback address 127.0.0.1.
        /// </summary>
        public const string DefaultServerIP = "127.0.0.1";

        public const string DefaultBindAddress = "127.0.0.1";

        public const int DefaultServerPort = 19100;
        public const long DefaultBaseLogFileMaxSize = 10;
        public const long DefaultRollingLogFileMaxSize = 5;
        /// <summary>
        /// 162 and 161 are the standard SNMP trap and agent ports, and both the trap receiver and
        /// the polling start disabled.
        /// </summary>
        public const int DefaultAgentTrapReceiverPort = 162;
        public const bool DefaultDisableAgentTrapReceiver = true;
        public const int DefaultManagerPollingPort = 161;
        public const bool DefaultDisableManagerPolling = true;

        /// <summary>
        /// Public fields hold the values. XmlSerializer includes public fields, so these form the
        /// XML representation, each initialized from its constant.
        /// </summary>
        public string ServerIP = DefaultServerIP;
        public string BindAddress = DefaultBindAddress;
        public int ServerPort = DefaultServerPort;
        public long BaseLogFileMaxSize = DefaultBaseLogFileMaxSize;
        public long RollingLogFileMaxSize = DefaultRollingLogFileMaxSize;
        public int AgentTrapReceiverPort = DefaultAgentTrapReceiverPort;
        public bool DisableAgentTrapReceiver = DefaultDisableAgentTrapReceiver;
        public int ManagerPollingPort = DefaultManagerPollingPort;
        public bool DisableManagerPolling = DefaultDisableManagerPolling;
        /// <summary>
        /// A new instance starts with empty, non-null lists; IsEquals and Clone read Count and
        /// iterate these lists without null checks.
        /// </summary>
        public List<Agent> AgentList = new List<Agent>();
        public List<Manager> ManagerTrapList = new List<Manager>();

        /// <summary>
        /// Each lower-case property below is an XmlIgnore'd alias of its field. Its attributes give
        /// the localized category, description and name keys, and the default value; for strings
        /// they also give AutoStringConverter.
        /// </summary>
        [XmlIgnore]
        [DefaultValue(DefaultServerIP)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(AutoStringConverter))]
        public string serverIP
        {
            get => ServerIP;
            set => ServerIP = value;
        }

        [XmlIgnore]
        [DefaultValue(DefaultBindAddress)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDiagnosticBindAddress", "SettingsNameDiagnosticBindAddress")]
        [TypeConverter(typeof(AutoStringConverter))]
        public string bindAddress
        {
            get => BindAddress;
            set => BindAddress = value;
        }

        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultServerPort)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionServerPort", "SettingsNameServerPort")]
        public int serverPort
        {
            get => ServerPort;
            set => ServerPort = value;
        }

        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        public long baseLogFileMaxSize
        {
            get => BaseLogFileMaxSize;
            set => BaseLogFileMaxSize = value;
        }

        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        public long rollingLogFileMaxSize
        {
            get => RollingLogFileMaxSize;
            set => RollingLogFileMaxSize = value;
        }

        /// <summary>
        /// managerReceiverPort reads and writes AgentTrapReceiverPort; the name differs, but the
        /// storage is the same field.
        /// </summary>
        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultAgentTrapReceiverPort)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionDiagnosticAgentTrapReceiverPort", "SettingsNameDiagnosticAgentTrapReceiverPort")]
        public int managerReceiverPort
        {
            get => AgentTrapReceiverPort;
            set => AgentTrapReceiverPort = value;
        }

        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultDisableAgentTrapReceiver)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionDiagnosticDisableAgentTrapReceiver", "SettingsNameDiagnosticDisableAgentTrapReceiver")]
        [TypeConverter(typeof(BoolConverter))]
        public bool disableAgentTrapReceiver
        {
            get => DisableAgentTrapReceiver;
            set => DisableAgentTrapReceiver = value;
        }

        /// <summary>
        /// agentPollingPort reads and writes ManagerPollingPort.
        /// </summary>
        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultManagerPollingPort)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionManagerPollingPort", "SettingsNameDiagnosticManagerPollingPort")]
        public int agentPollingPort
        {
            get => ManagerPollingPort;
            set => ManagerPollingPort = value;
        }

        [XmlIgnore]
        [DefaultValue(ServiceSettings.DefaultDisableManagerPolling)]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionDiagnosticDisableManagerPolling", "SettingsNameDiagnosticDisableManagerPolling")]
        [TypeConverter(typeof(BoolConverter))]
        public bool disableManagerPolling
        {
            get => DisableManagerPolling;
            set => DisableManagerPolling = value;
        }

        [XmlIgnore]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionDiagnosticAgentList", "SettingsNameDiagnosticAgentList")]
        public List<Agent> agentList
        {
            get => AgentList;
            set => AgentList = value;
        }

        [XmlIgnore]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionDiagnosticManagerTrapList", "SettingsNameDiagnosticManagerTrapList")]
        public List<Manager> managerTrapList
        {
            get => ManagerTrapList;
            set => ManagerTrapList = value;
        }

        #endregion members

        #region methods

        /// <summary>
        /// Returns true when settings holds the same values as this instance, comparing fields in
        /// order and the lists position by position. valid stays true unless a changed ServerIP
        /// fails validation. In that case a warning is shown and true is returned, so the result
        /// reads as unchanged while valid reports false.
        /// </summary>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            valid = true;

            // A changed ServerIP ends the comparison here, and no later field is checked. The
            // result depends only on whether this instance's ServerIP passes
            // ServicesSettings.CheckValidIpOrDns.
            if (ServerIP != settings.ServerIP)
            {
                UriHostNameType valueType = ServicesSettings.CheckValidIpOrDns(ServerIP, out valid);
                if (valid == false)
                {
                    // The message uses IPAddressInvalid, formatted with the host-name type, when
                    // the value was classed as IPv4 or IPv6. Any other type gets HostNameInvalid.
                    MessageBox.Show(valueType == UriHostNameType.IPv4 || valueType == UriHostNameType.IPv6 ? string.Format(Resources.IPAddressInvalid, valueType) : Resources.HostNameInvalid, Resources.SettingsNameServerIP, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return true;
                }
                return false;
            }

            if (this.BindAddress != settings.BindAddress)
            {
                return false;
            }

            // Example: if only ServerPort differs (19100 against 19101), the earlier checks pass
            // and this check returns false, with valid still true.
            if (this.ServerPort != settings.ServerPort)
            {
                return false;
            }

            if (this.BaseLogFileMaxSize != settings.BaseLogFileMaxSize)
            {
                return false;
            }

            if (this.RollingLogFileMaxSize != settings.RollingLogFileMaxSize)
            {
                return false;
            }

            if (this.AgentTrapReceiverPort != settings.AgentTrapReceiverPort)
            {
                return false;
            }

            if (this.DisableAgentTrapReceiver != settings.DisableAgentTrapReceiver)
            {
                return false;
            }

            if (this.ManagerPollingPort != settings.ManagerPollingPort)
            {
                return false;
            }

            if (this.DisableManagerPolling != settings.DisableManagerPolling)
            {
                return false;
            }

            // Agents are paired by index, so the agent at position i here is compared with
            // position i in settings, and reordering the list counts as a change. IndexOf finds
            // the position by reference, since Agent does not override Equals.
            if (this.AgentList.Count == settings.AgentList.Count)
            {
                foreach (Agent agent in this.AgentList)
                {
                    if (agent.CompareTo(settings.AgentList[this.AgentList.IndexOf(agent)]) == -1)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            // Managers are checked the same way, through Manager.CompareTo at matching positions.
            if (this.ManagerTrapList.Count == settings.ManagerTrapList.Count)
            {
                foreach (Manager manager in this.ManagerTrapList)
                {
                    if (manager.CompareTo(settings.ManagerTrapList[this.ManagerTrapList.IndexOf(manager)]) == -1)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MemberwiseClone copies every field. Both lists are then rebuilt from per-item clones, so
        /// the copy shares no Agent, AgentInput or Manager object with the original.
        /// </summary>
        public object Clone()
        {
            ServiceSettings ret = (ServiceSettings)MemberwiseClone();
            ret.AgentList = new List<Agent>();

            foreach (Agent item in AgentList)
            {
                ret.AgentList.Add((Agent)item.Clone());
            }

            ret.ManagerTrapList = new List<Manager>();

            foreach (Manager item in ManagerTrapList)
            {
                ret.ManagerTrapList.Add((Manager)item.Clone());
            }

            return ret;
        }

        #endregion methods
    }
}
