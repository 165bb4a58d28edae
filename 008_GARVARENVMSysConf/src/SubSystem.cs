using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Configuration class for a sub system. Contains all information of the sub system itself.
    /// </summary>
    [XmlInclude(typeof(SubSystemType))]
    public class SubSystem : ICloneable
    {
        /// <summary>
        /// SubSystemUID. It has to be unique.
        /// </summary>
        public uint SubSystemUID { get; set; }
        /// <summary>
        /// Sub system is active true or false
        /// </summary>
        public bool SubSystemActive { get; set; }
        /// <summary>
        /// Name of the sub system display in lists.
        /// </summary>
        public string SubSystemName { get; set; }
        /// <summary>
        /// Number of the sub system. It is used for sorting the sub systems in the vdrManager.
        /// </summary>
        public uint SubSystemNumber { get; set; }
        /// <summary>
        /// Type of the sub system to which a connection by message garvaren should established.
        /// </summary>
        public SubSystemType SubSystemType { get; set; }
        /// <summary>
        /// IP address of the sub system
        /// </summary>
        public string SubSystemIP { get; set; }
        /// <summary>
        /// TCP port
        /// </summary>
        public int SubSystemPort { get; set; }
        /// <summary>
        /// port for management access
        /// </summary>
        public int SubSystemManagementPort { get; set; }
        /// <summary>
        /// If "SubSystemLoginRequired" is activated, "SM_RequestLogin" und "SM_Login" have to be used. 
        /// If no login is confirmed, the system sends "SM_NoRedundancy=1", deactivates TCP connection and will repeat 
        /// to login every 60 sec. user group of device server, allows MS_VMxx messages only, if login was success 
        /// 0 = no permission, > 0 =  permission for specified usergroup.
        /// </summary>
        public bool SubSystemLoginRequired { get; set; }

        /// <summary>
        /// User group of device server, allows MS_VMxx messages only, if login was success 
        /// 0 = no permission, > 0 =  permission for specified usergroup. 
        /// </summary>
        public uint SubSystemUserGroupUID { get; set; }
        /// <summary>
        /// If an IO device is used this ID ist set.
        /// </summary>
        public uint SubSystenFailedInputUID { get; set; }
        /// <summary>
        /// Only if IO device ist specified
        /// </summary>
        public string SubSystemFirmwareVersion { get; set; }
        /// <summary>
        /// Only if IO device is specified
        /// </summary>
        public string SubSystemLizence { get; set; }
        /// <summary>
        /// Only if IO device ist specified. If true, the replay funstions for IO devices are handled by the sub system
        /// </summary>
        public bool SubSystemUseIOFunctions { get; set; }
        /// <summary>
        /// Device server and sub system can have sensors an acctors (inputs and outputs)
        /// </summary>
        public uint SubSystemIODeviceUID { get; set; }
        /// <summary>
        /// Camera UID for alert images
        /// </summary>
        public uint SubSystemCameraUID { get; set; }

        /// <summary>
        /// magnification
        /// </summary>
        public float SubSystemMag { get; set; }

        /// <summary>
        /// The constructor sets this to SubSystemVersion.Version_7_0.
        /// </summary>
        public SubSystemVersion SubSystemVersion { get; set; }

        /// <summary>
        /// On TCP / mag reconnect, send new DeviceServerX configuration instead of NewStatus message to update state of sub system
        /// </summary>
        public bool SubSystemSendNewConfigRedundancy { get; set; }

        /// <summary>
        /// Filter the commands, that are send by this interface
        /// </summary>
        public bool SubSystemFilterCommands { get; set; }

        /// <summary>
        /// Which commands are filtered bye the interface
        /// </summary>
        public List<int> SubSystemCommandsFiltered { get; set; }

        /// <summary>
        /// Should the device server wait for a response of an acknowlede message by the interface
        /// </summary>
        public bool SubSystemAlarmNotDirectForwarding { get; set; }

        /// <summary>
        /// The VideoManager sends its password in a encrypted state to the device server
        /// </summary>
        public bool SubSystemEncryptedVMDescPassword { get; set; }

        /// <summary>
        /// Only if HTTPS is used
        /// </summary>
        public bool SubSystemUseHTTPS { get; set; }
        /// <summary>
        /// Only if specified and if needed
        /// </summary>
        public string SubSystemAccessUser { get; set; }

        /// <summary>
        ///  Only if specified and if needed
        /// </summary>
        public string SubSystemAccessPassword { get; set; }

        /// <summary>
        /// UID of the device server.
        /// </summary>
        public uint SubSystemDeviceServerUID { get; set; }
        /// <summary>
        /// TCP Settings for the sub system
        /// </summary>
        public SubSystemTCP SubSystemTCP { get; set; }

        /// <summary>
        /// The constructor does not set this, so it starts false.
        /// </summary>
        public bool SubSystemEncrypted { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
		public SubSystem()
        {
            // These defaults are in place before XmlSerializer reads a file, so an element missing
            // from the XML keeps the value set here.
            SubSystemVersion = SubSystemVersion.Version_7_0;
            SubSystemCommandsFiltered = new List<int>();
            SubSystemTCP = new SubSystemTCP();
            // root/root is only the default. Other strings such as SubSystemIP start as null.
            SubSystemAccessUser = "root";
            SubSystemAccessPassword = "root";
        }
        #region ICloneable Members
        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>Object of this class.</returns>
        public object Clone()
        {
            // SubSystemCommandsFiltered and SubSystemTCP are replaced with copies, so filter or
            // TCP edits on the clone stay local. If either is null, this throws
            // NullReferenceException.
            SubSystem ss = (SubSystem)MemberwiseClone();
            ss.SubSystemCommandsFiltered = new List<int>();
            // Entries are plain ints and are copied as they are, including any duplicates.
            foreach (int s in SubSystemCommandsFiltered)
            {
                ss.SubSystemCommandsFiltered.Add(s);
            }
            ss.SubSystemTCP = (SubSystemTCP)SubSystemTCP.Clone();
            return ss;
        }
        #endregion
    }


    /// <summary>
    /// Limits and message vocabulary for the text-based TCP exchange with a sub system. Every
    /// member is a number, a bool, a char or a string.
    /// </summary>
    public class SubSystemTCP : ICloneable
    {
        /// <summary>
        /// The property keeps the spelling Lenght because XmlSerializer uses it as the element
        /// name. Renaming it would stop existing files from loading this value.
        /// </summary>
        public int MaxFIFOLenght { get; set; }
        public int TcpTimeoutSec { get; set; }
        public bool FixedTcpConnection { get; set; }
        public bool DateTimeUTC { get; set; }
        public string DateTimeFormat { get; set; }
        public int MaxTCPConnections { get; set; }
        public char SplitParameter { get; set; }
        public string AlertDeviceCam { get; set; }
        public string AlertDeviceInput { get; set; }
        public string AlertDeviceCar { get; set; }
        public string AlertDeviceDoor { get; set; }
        public string AlertDeviceAccessPoint { get; set; }
        public string BoolFalse { get; set; }
        public string BoolTrue { get; set; }
        public string DisplayClear { get; set; }
        public string DisplayTypeLive { get; set; }
        public string DisplayTypeAlarmHistory { get; set; }
        public string DisplayTypeAlertPicture { get; set; }
        public string StartSubAlertRecording { get; set; }
        public string StopSubAlertRecording { get; set; }
        public string StartManuellRecording { get; set; }
        public string StopManuellRecording { get; set; }
        /// <summary>
        /// Only the members ending in Cmd get defaults. MSVMAlert, MSVMQuit, MSQuitSub,
        /// MSActivityStatus and the SM members without that suffix stay null unless configured.
        /// </summary>
        public string MSVMAlert { get; set; }
        public string MSVMAlertCmd { get; set; }
        public string MSVMQuit { get; set; }
        public string MSVMQuitCmd { get; set; }
        public string MSQuitSub { get; set; }
        public string MSQuitSubCmd { get; set; }
        public string MSActivityStatus { get; set; }
        public string MSActivityStatusCmd { get; set; }
        public string SMAlertSub { get; set; }
        public string SMAlertSubCmd { get; set; }
        public string SMQuitSub { get; set; }
        public string SMQuitSubCmd { get; set; }
        public string SMQuitVM { get; set; }
        public string SMQuitVMCmd { get; set; }
        public string SMCamMon { get; set; }
        public string SMCamMonCmd { get; set; }
        public string SMButtonAction { get; set; }
        public string SMButtonActionCmd { get; set; }
        public string SMUserButtonAction { get; set; }
        public string SMUserButtonActionCmd { get; set; }
        public string SMRecordingCommand { get; set; }
        public string SMRecordingCommandCmd { get; set; }

        public string SMLprEvent { get; set; }
        public string SMLprEventCmd { get; set; }


        public SubSystemTCP()
        {
            // Defaults are 512 for the FIFO, a 60 second TCP timeout and 10 connections.
            MaxFIFOLenght = 512;
            TcpTimeoutSec = 60;
            // A custom .NET format string: two-digit day and month, four-digit year and a 24-hour
            // clock. DateTimeUTC starts false.
            DateTimeFormat = "dd.MM.yyyy HH:mm:ss";
            MaxTCPConnections = 10;
            // A single char, so only one separator can be configured.
            SplitParameter = ';';
            AlertDeviceCam = "Camera";
            AlertDeviceInput = "Input";
            AlertDeviceCar = "Car";
            AlertDeviceDoor = "Door";
            AlertDeviceAccessPoint = "AccessPoint";
            // These are lower-case words, unlike bool.ToString(), which yields "True" and "False".
            BoolFalse = "false";
            BoolTrue = "true";
            DisplayClear = "DisplayClear";
            DisplayTypeLive = "DisplayTypeLive";
            DisplayTypeAlarmHistory = "DisplayTypeAlarmHistory";
            DisplayTypeAlertPicture = "DisplayTypeAlertPicture";
            StartSubAlertRecording = "StartAlertRecord";
            StopSubAlertRecording = "StopAlertRecord";
            StartManuellRecording = "StartManRecord";
            StopManuellRecording = "StopManRecord";
            MSVMAlertCmd = "MS_VMAlert";
            MSVMQuitCmd = "MS_VMQuit";
            MSQuitSubCmd = "MS_QuitSub";
            MSActivityStatusCmd = "MS_ActivityStatus";
            SMAlertSubCmd = "SM_AlertSub";
            SMQuitSubCmd = "SM_QuitSub";
            SMQuitVMCmd = "SM_QuitVM";
            SMCamMonCmd = "SM_CamMon";
            SMButtonActionCmd = "SM_ButtonAction";
            SMUserButtonActionCmd = "SM_UserButtonAction";
            SMRecordingCommandCmd = "SM_RecordingCommand"; 
            SMLprEventCmd = "SM_LprEvent";
        }
        #region ICloneable Members
        public object Clone()
        {
            // Every member is a value or an immutable string, so MemberwiseClone yields an
            // independent copy.
            return MemberwiseClone();
        }
        #endregion

    }
}
