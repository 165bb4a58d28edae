using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using ServiceManager;
using ServiceManager.Properties;

namespace AlarmManagementGatewaySIA
{
    /// <summary>
    /// Settings of the Alarm Management Gateway SIA service, edited from Service Manager:
    /// connection to the Management Server, SIA destination, SOAP commands and logging
    /// </summary>
    public class ServiceSettings : GlobalizedSettings, System.ICloneable
    {
        /// <summary>
        /// Netterm 7023 and Management Server 19001 are the ports the Server uses by default, per
        /// the property summaries below.
        /// </summary>
        public new const string DefaultVersion                  = "";
        public const long DefaultBaseLogFileMaxSize             = 10;
        public const long DefaultRollingLogFileMaxSize          = 5;
        public new const int DefaultNettermPort                 = 7023;                   // default netterm port to connect to the server
        public new const string DefaultManagementServerIP       = "127.0.0.1";            // default server IP to connect to the server
        public new const int DefaultManagementServerPort        = 19001;                  // default server port to connect to the server
        public new const bool DefaultSendSIACmds                = false;                  // send SIA Cmds received from Server to the SIA Destination
        public new const bool DefaultSendQuitCauseSIA           = false;                  // send QUIT to the Server when SIADestination stops responding
        public new const string DefaultSIADestinationIP         = "127.0.0.1";            // default SIA Receiver IP 
        public new const int DefaultSIADestinationPort          = 9000;                   // default SIA Receiver port
        public new const bool DefaultSendSOAPCmds               = false;                  // send SOAP Cmds received from Server to the SOAP tool
        public new const string DefaultSOAPCmdsPath             = "";                     // path to the soap files
        /// <summary>
        /// WANMode is the initial communication mode. It is also used when the XML lacks
        /// StreamMode.
        /// </summary>
        public new const StreamingMode DefaultStreamMode        = StreamingMode.WANMode;  // stream mode
        public new const string DefaultWorkstationID            = "VMClient1";            // client id to connect to the server
        public new const string DefaultClientIdentifier         = "GARVAREN-VM1";              // client identifier instance
        /// <summary>
        /// 3000 is the default input number watched to detect the connection status.
        /// </summary>
        public new const int DefaultConnectionInputNumber       = 3000;                   // input num used to check the connection status

        /// <summary>
        /// The flags are public fields so XmlSerializer stores them. The lowercase properties below
        /// only serve the grid.
        /// </summary>
        public bool SendSIACmds;          // SIA commands (SIAtoIPVSS or Any New Event/Commands to Specific Destinations), in general Commands to the SIA Destination
        public bool SendQuitCauseSIA;     // SendingQUIT when SIA Destination does not Respond
        public bool SendSOAPCmds;         // Android commands (ActivateSim or NewNavigation) - Commands to the SOAP tools

        /// <summary>
        /// Type of communication satelite used, either DataCentralPR or WANMode
        /// </summary>
        public enum StreamingMode
        {
            DataCentralPR,
            WANMode
        }

        /// <summary>
        /// This is read-only in the grid. Version is set only in the XML file and is not compared
        /// in IsEquals.
        /// </summary>
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore]
        public string version
        {
            get { return this.Version; }
            set { this.Version = value; }
        }
        
        /// <summary>
        /// The grid properties carry DefaultValue equal to the field initialisers, so untouched
        /// values show as defaults.
        /// </summary>
        [DefaultValue(DefaultBaseLogFileMaxSize)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionBaseLogFileMaxSize", "SettingsNameBaseLogFileMaxSize")]
        [XmlIgnore]
        public long baseLogFileMaxSize
        {
            get { return this.BaseLogFileMaxSize; }
            set { this.BaseLogFileMaxSize = (uint)value; }
        }

        [DefaultValue(DefaultRollingLogFileMaxSize)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionRollingLogFileMaxSize", "SettingsNameRollingLogFileMaxSize")]
        [XmlIgnore]
        public long rollingLogFileMaxSize
        {
            get { return this.RollingLogFileMaxSize; }
            set { this.RollingLogFileMaxSize = (uint)value; }
        }
        
        /// <summary>
        /// Gets or sets the Netterm communication port, 7023 is the default value in Cayuga Server
        /// </summary>
        [DefaultValue(DefaultNettermPort)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionNettermPort", "SettingsNameNettermPort")]
        [XmlIgnore]
        public int nettermPort
        {
            get { return this.NettermPort; }
            set { this.NettermPort = value; }
        }

        /// <summary>
        /// Gets or sets the Management server IP 
        /// </summary>
        [DefaultValue(DefaultManagementServerIP)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionManagementServerIP", "SettingsNameServerIP")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string managementServerIP
        {
            get { return this.ManagementServerIP; }
            set { this.ManagementServerIP = value; }
        }

        /// <summary>
        /// Gets or sets the Management server port, 19001 is the default value in Cayuga Server
        /// </summary>
        [DefaultValue(DefaultManagementServerPort)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionManagementServerPort", "SettingsNameManagementServerPort")]
        [XmlIgnore]
        public int managementServerPort
        {
            get { return this.ManagementServerPort; }
            set { this.ManagementServerPort = value; }
        }

        /// <summary>
        /// Gets or sets if SIACommands are sent from Server to the SIADestination
        /// </summary>
        [DefaultValue(DefaultSendSIACmds)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionSendSIACmds", "SettingsNameSendSIACmds")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool sendSIACmds
        {
            get { return this.SendSIACmds; }
            set { this.SendSIACmds = value; }
        }

        /// <summary>
        /// Gets or sets if the service sends QUIT to the Server when the SIADestination is not responding, events using cause QUIT are sent from this service
        /// </summary>
        [DefaultValue(DefaultSendQuitCauseSIA)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionSendQuitCauseSIA", "SettingsNameSendQuitCauseSIA")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool sendQuitCauseSIA
        {
            get { return this.SendQuitCauseSIA; }
            set { this.SendQuitCauseSIA = value; }
        }

        /// <summary>
        /// Gets or sets the SIADestination IP
        /// </summary>
        [DefaultValue(DefaultSIADestinationIP)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionSIADestinationIP", "SettingsNameSIADestinationIP")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string sIADestinationIP
        {
            get { return this.SIADestinationIP; }
            set { this.SIADestinationIP = value; }
        }

        /// <summary>
        /// Gets or sets SIADestination port
        /// </summary>
        [DefaultValue(DefaultSIADestinationPort)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionSIADestinationPort", "SettingsNameSIADestinationPort")]
        [XmlIgnore]
        public int sIADestinationPort
        {
            get { return this.SIADestinationPort; }
            set { this.SIADestinationPort = value; }
        }

        /// <summary>
        /// Gets or sets if SOAPCommands are sent from Server to the SOAPFiles
        /// </summary>
        [DefaultValue(DefaultSendSOAPCmds)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionSendSOAPCmds", "SettingsNameSendSOAPCmds")]
        [TypeConverter(typeof(ServiceManager.BoolConverter))]
        [XmlIgnore]
        public bool sendSOAPCmds
        {
            get { return this.SendSOAPCmds; }
            set { this.SendSOAPCmds = value; }
        }

        /// <summary>
        /// Gets or sets the SOAPCommands Path
        /// </summary>
        [DefaultValue(DefaultSOAPCmdsPath)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionSOAPCmdsPath", "SettingsNameSOAPCmdsPath")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string sOAPCmdsPath
        {
            get { return this.SOAPCmdsPath; }
            set { this.SOAPCmdsPath = value; }
        } 

        /// <summary>
        /// Gets or sets the communication type: DataCentralPR or WANMode
        /// </summary>
        [DefaultValue(DefaultStreamMode)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionStreamMode", "SettingsNameStreamMode")]
        [XmlIgnore]
        public StreamingMode streamMode
        {
            get { return this.StreamMode; }
            set { this.StreamMode = value; }
        }

        /// <summary>
        /// Gets or sets the Workstation id to be sent to the Server when the login is invoked
        /// </summary>
        [DefaultValue(DefaultWorkstationID)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionWorkstationID", "SettingsNameWorkstationID")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string workstationID
        {
            get { return this.WorkstationID; }
            set { this.WorkstationID = value; }
        }

        /// <summary>
        /// Gets or sets the Client identifier to be sent to the Server when the login is invoked
        /// </summary>
        [DefaultValue(DefaultClientIdentifier)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionClientIdentifier", "SettingsNameClientIdentifier")]
        [TypeConverter(typeof(ServiceManager.AutoStringConverter))]
        [XmlIgnore]
        public string clientIdentifier
        {
            get { return this.ClientIdentifier; }
            set { this.ClientIdentifier = value; }
        }

        /// <summary>
        /// Gets or sets the CONNECTION_STATUS input used to check the connection status and sends quit cause sia
        /// </summary>
        [DefaultValue(DefaultConnectionInputNumber)]
        [GlobalizedProperty(@"SettingsAlarmManagementGatewaySIACategory", "SettingsDescriptionConnectionInputNumber", "SettingsNameConnectionInputNumber")]
        [XmlIgnore]
        public int connectionInputNumber
        {
            get { return this.ConnectionInputNumber; }
            set { this.ConnectionInputNumber = value; }
        }

        /// <summary>
        /// These are the persisted fields. Each starts at its Default constant, so absent XML
        /// elements keep the default.
        /// </summary>
        public string Version                                                 = DefaultVersion;
        public long   BaseLogFileMaxSize                               = DefaultBaseLogFileMaxSize; 
        public long   RollingLogFileMaxSize                        = DefaultRollingLogFileMaxSize;
        public int NettermPort                                                   = DefaultNettermPort; 
        public string ManagementServerIP                               = DefaultManagementServerIP;
        public int    ManagementServerPort                               = DefaultManagementServerPort;
        public string SIADestinationIP                                   = DefaultSIADestinationIP;
        public int    SIADestinationPort                                   = DefaultSIADestinationPort;
        public string SOAPCmdsPath                                           = DefaultSOAPCmdsPath;
        public StreamingMode StreamMode                                   = DefaultStreamMode;
        public string WorkstationID                                           = DefaultWorkstationID;
        public string ClientIdentifier                                     = DefaultClientIdentifier;
        public int ConnectionInputNumber                           = DefaultConnectionInputNumber;

        #region public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceSettings()
            : base()
        {
        }
        /// <summary>
        /// Check if this settings file is equals with the one received as a parameter;
        /// this function is used when a configure on the Service is made, and the settings received
        /// from Service Manager are compared with the old ones; if they are equal, no action is taken
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public bool IsEquals(ServiceSettings settings, out bool valid)
        {
            // The version number can only be changed in .xml file so it is not compared

            valid = true;
            // Version is never compared. It is set only in the XML.
            if (BaseLogFileMaxSize != settings.BaseLogFileMaxSize)       return false;
            if (RollingLogFileMaxSize != settings.RollingLogFileMaxSize) return false;
            if (NettermPort != settings.NettermPort) return false;
            
            // ManagementServerIP is validated only when it differs and the fields above are equal.
            if (ManagementServerIP != settings.ManagementServerIP)
            {
                System.UriHostNameType res = ServicesSettings.CheckValidIpOrDns(ManagementServerIP, out valid);
                if (valid == false)
                {
                    // IPv4 or IPv6 text that was rejected gets the formatted IP message. Anything
                    // else gets the host-name message.
                    System.String msg = (res == System.UriHostNameType.IPv4 || res == System.UriHostNameType.IPv6) ? System.String.Format(Resources.IPAddressInvalid, res) : Resources.HostNameInvalid;
                    System.Windows.Forms.MessageBox.Show(msg, Resources.SettingsNameServerIP, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // With an invalid address the method reports true and valid false. The caller
                    // keeps the old settings, and the fields below are not compared.
                    return true;
                }
                else
                    return false;
            }
            if (ManagementServerPort != settings.ManagementServerPort)   return false;
            if (SendSIACmds != settings.SendSIACmds)                     return false;
            if (SendQuitCauseSIA != settings.SendQuitCauseSIA)           return false;
            if (SendSOAPCmds != settings.SendSOAPCmds)                   return false;
            if (SOAPCmdsPath != settings.SOAPCmdsPath)                   return false;
            // SIADestinationIP is compared as plain text and, unlike the management address, is
            // not validated here.
            if (SIADestinationIP != settings.SIADestinationIP)           return false;
            if (SIADestinationPort != settings.SIADestinationPort)       return false;
            if (StreamMode != settings.StreamMode)                       return false;
            if (WorkstationID != settings.WorkstationID)                 return false;
            if (ClientIdentifier != settings.ClientIdentifier)           return false;
            if (ConnectionInputNumber != settings.ConnectionInputNumber) return false;
            return true;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// default implementation of clone function; it also clones the reference members !
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy. All fields are strings, value types or the enum, so
            // reassigning any of them on the clone does not affect the original.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
