/*
 * Defines the MSM_ command messages as XmlCommand subclasses whose constructors fix the
 * XmlCommandID and store every payload value for read-only access. The two watchdog commands carry
 * only their ID. The PC-monitor details reply and the log-file reply carry the same client ident,
 * management UID, computer name and IP fields as the MMS_ requests. The log-file reply adds a
 * from/to window, process identity, and several log or config files as raw byte arrays, each
 * paired with a bool. A separate update command carries a computer name and a PCMonitorData
 * object, with no client identity.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    #region MSM_WatchDog
    /// <summary>
    /// No payload; it differs from MSM_ReplyWatchDog only by the ID passed to the base.
    /// </summary>
    [Serializable]
    public class MSM_WatchDog : XmlCommand
    {
        public MSM_WatchDog() :
            base(XmlCommandID.MSM_WatchDog)
        {
        }
    }
    #endregion
    #region MSM_ReplyWatchDog
    [Serializable]
    public class MSM_ReplyWatchDog : XmlCommand
    {
        public MSM_ReplyWatchDog() :
            base(XmlCommandID.MSM_ReplyWatchDog)
        {
        }
    }
    #endregion
    #region MSM_ReplyPCMonitorDetails
    [Serializable]
    public class MSM_ReplyPCMonitorDetails : XmlCommand
    {
        private int clientIdent;
        [SoapIgnore]
        public int ClientIdent
        {
            get { return clientIdent; }
        }

        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        private string windowsComputerName;
        [SoapIgnore]
        public string WindowsComputerName
        {
            get { return windowsComputerName; }
        }

        private string ipAddress;
        [SoapIgnore]
        public string IPAddress
        {
            get { return ipAddress; }
        }

        /// <summary>
        /// Stored by reference without a null check, so the reply exposes the very object the
        /// caller passed in.
        /// </summary>
        private PCMonitorDetails pcMonitorDetails;
        [SoapIgnore]
        public PCMonitorDetails PCMonitorDetails
        {
            get { return pcMonitorDetails; }
        }

        public MSM_ReplyPCMonitorDetails(int clientIdent, uint managementUID, string windowsComputerName, string ipAddress, PCMonitorDetails pcMonitorDetails)
            :base(XmlCommandID.MSM_ReplyPCMonitorDetails)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.windowsComputerName = windowsComputerName;
            this.ipAddress = ipAddress;
            this.pcMonitorDetails = pcMonitorDetails;
        }
    }
    #endregion
    #region MSM_PCMonitorUpdates
    /// <summary>
    /// Unlike the other commands here, it has no client ident or management UID; the computer name
    /// is its only identifying field.
    /// </summary>
    [Serializable]
    public class MSM_PCMonitorUpdates : XmlCommand
    {
        private string windowsComputerName;
        [SoapIgnore]
        public string WindowsComputerName
        {
            get { return windowsComputerName; }
        }

        private PCMonitorData pcMonitorData;
        [SoapIgnore]
        public PCMonitorData PCMonitorData
        {
            get { return pcMonitorData; }
        }

        /// <summary>
        /// Both values are stored as given, so a null name or a null PCMonitorData is accepted.
        /// </summary>
        public MSM_PCMonitorUpdates(string windowsComputerName, PCMonitorData pcMonitorData)
            : base(XmlCommandID.MSM_PCMonitorUpdates)
        {
            this.windowsComputerName = windowsComputerName;
            this.pcMonitorData = pcMonitorData;
        }
    }
    #endregion
    #region MSM_ReplyPCLogFile
    [Serializable]
    public class MSM_ReplyPCLogFile : XmlCommand
    {
        private int clientIdent;
        [SoapIgnore]
        public int ClientIdent
        {
            get { return clientIdent; }
        }

        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        private string windowsComputerName;
        [SoapIgnore]
        public string WindowsComputerName
        {
            get { return windowsComputerName; }
        }

        private string ipAddress;
        [SoapIgnore]
        public string IPAddress
        {
            get { return ipAddress; }
        }

        private MessagingDateTime fromDateTime;
        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return fromDateTime.DateTime; }
        }
        private MessagingDateTime toDateTime;
        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return toDateTime.DateTime; }
        }

        /// <summary>
        /// Each bool in this class is paired with the byte array after it, but the constructor
        /// stores the two independently. A true flag with a null array, or a false flag with data,
        /// is kept as given.
        /// </summary>
        private bool windowsAppLog;
        [SoapIgnore]
        public bool WindowsAppLog
        {
            get { return windowsAppLog; }
        }
        /// <summary>
        /// The array is stored and returned as the same reference, not copied. Any change made
        /// through it, by the sender or by a reader, shows up in this command.
        /// </summary>
        private byte[] windowsAppLogFile;
        [SoapIgnore]
        public byte[] WindowsAppLogFile
        {
            get { return windowsAppLogFile; }
        }

        private bool windowsSysLog;
        [SoapIgnore]
        public bool WindowsSysLog
        {
            get { return windowsSysLog; }
        }
        private byte[] windowsSysLogFile;
        [SoapIgnore]
        public byte[] WindowsSysLogFile
        {
            get { return windowsSysLogFile; }
        }

        /// <summary>
        /// The process identity fields are unsigned and unchecked; zero is accepted like any other
        /// value.
        /// </summary>
        private uint processIdent;
        [SoapIgnore]
        public uint ProcessIdent
        {
            get { return processIdent; }
        }
        private uint processInstance;
        [SoapIgnore]
        public uint ProcessInstance
        {
            get { return processInstance; }
        }

        private string processSWVersion;
        [SoapIgnore]
        public string ProcessSWVersion
        {
            get { return processSWVersion; }
        }

        private bool programLog;
        [SoapIgnore]
        public bool ProgramLog
        {
            get { return programLog; }
        }
        private byte[] programLogFile;
        [SoapIgnore]
        public byte[] ProgramLogFile
        {
            get { return programLogFile; }
        }
        private bool programConfig;
        [SoapIgnore]
        public bool ProgramConfig
        {
            get { return programConfig; }
        }
        private byte[] programConfigFile;
        [SoapIgnore]
        public byte[] ProgramConfigFile
        {
            get { return programConfigFile; }
        }

        /// <summary>
        /// Stores seventeen arguments in five groups: identity, time window, Windows logs, process
        /// info and program files. Only the two DateTime values are transformed, into
        /// MessagingDateTime instances.
        /// </summary>
        public MSM_ReplyPCLogFile(int clientIdent, uint managementUID, string windowsComputerName, string ipAddress,
            DateTime fromDateTime, DateTime toDateTime,
            bool windowsAppLog, byte[] windowsAppLogFile, bool windowsSysLog, byte[] windowsSysLogFile,
            uint processIdent, uint processInstance, string processSWVersion, bool programLog, byte[] programLogFile,
            bool programConfig, byte[] programConfigFile)
            : base(XmlCommandID.MSM_ReplyPCLogFile)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.windowsComputerName = windowsComputerName;
            this.ipAddress = ipAddress;

            // There is no ordering check between the two dates, so a reversed window is stored
            // unchanged.
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
           
            this.windowsAppLog = windowsAppLog;
            this.windowsAppLogFile = windowsAppLogFile;
            this.windowsSysLog = windowsSysLog;
            this.windowsSysLogFile = windowsSysLogFile;

            this.processIdent = processIdent;
            this.processInstance = processInstance;
            this.processSWVersion = processSWVersion;

            this.programLog = programLog;
            this.programLogFile = programLogFile;
            this.programConfig = programConfig;
            this.programConfigFile = programConfigFile;
        }
    }
    #endregion
}
