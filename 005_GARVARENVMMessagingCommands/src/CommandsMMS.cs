/*
 * Defines the MMS_ command messages. Each is an XmlCommand subclass that passes its own
 * XmlCommandID to the base constructor, so the ID is what tells the kinds apart. The two watchdog
 * commands carry nothing but that ID. The PC-monitor and log-file requests carry a client ident, a
 * management UID, a Windows computer name and an IP address. Every value is set in the constructor
 * and exposed only through getters, so a command must be built complete in one call. The log-file
 * request and its cancel also share a from/to window, kept wrapped in MessagingDateTime and
 * unwrapped on each read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    #region MMS_WatchDog
    /// <summary>
    /// Carries no fields; the XmlCommandID given to the base constructor is its only content, so it
    /// differs from MMS_ReplyWatchDog by that ID alone.
    /// </summary>
    [Serializable]
    public class MMS_WatchDog : XmlCommand
    {
        public MMS_WatchDog() :
            base(XmlCommandID.MMS_WatchDog)
        {
        }
    }
    #endregion
    #region MMS_ReplyWatchDog
    [Serializable]
    public class MMS_ReplyWatchDog : XmlCommand
    {
        public MMS_ReplyWatchDog() :
            base(XmlCommandID.MMS_ReplyWatchDog)
        {
        }
    }
    #endregion
    #region MMS_RequestPCMonitorDetails
    [Serializable]
    public class MMS_RequestPCMonitorDetails : XmlCommand
    {
        /// <summary>
        /// [Serializable] lets runtime formatters write private fields like this one. The getters
        /// are read-only and marked SoapIgnore, so the field names, not the property names, are
        /// what those formatters record. Renaming a field changes the serialized form.
        /// </summary>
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
        /// Stores the four values as given with no checks, so a null computer name or IP address
        /// travels through unchanged and only shows up when a getter is read.
        /// </summary>
        public MMS_RequestPCMonitorDetails(int clientIdent, uint managementUID, string windowsComputerName, string ipAddress)
            :base(XmlCommandID.MMS_RequestPCMonitorDetails)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.windowsComputerName = windowsComputerName;
            this.ipAddress = ipAddress;
        }
    }
    #endregion
    #region MMS_RequestPCLogFiles
    [Serializable]
    public class MMS_RequestPCLogFiles : XmlCommand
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
        /// Kept as MessagingDateTime rather than DateTime; the FromDateTime getter unwraps it
        /// through its DateTime property on every read.
        /// </summary>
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
        /// Held by reference: the constructor neither copies nor checks it, so a null or
        /// later-changed PCLogFile is exactly what the getter returns.
        /// </summary>
        private PCLogFile pcLogFile;
        [SoapIgnore]
        public PCLogFile PCLogFile
        {
            get { return pcLogFile; }
        }

        /// <summary>
        /// Wraps both DateTime arguments in new MessagingDateTime instances. It does not require
        /// fromDateTime to be earlier than toDateTime, so a reversed window is stored as given.
        /// </summary>
        public MMS_RequestPCLogFiles(int clientIdent, uint managementUID, string windowsComputerName, string ipAddress,
             DateTime fromDateTime, DateTime toDateTime,
            PCLogFile pcLogFile)
            : base(XmlCommandID.MMS_RequestPCLogFiles)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.windowsComputerName = windowsComputerName;
            this.ipAddress = ipAddress;

            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);

            this.pcLogFile = pcLogFile;
        }
    }
    #endregion
    #region MMS_CancelRequestPCLogFiles
    /// <summary>
    /// Has the same identity and time-window fields as MMS_RequestPCLogFiles but no PCLogFile, so
    /// these six values alone identify what it refers to.
    /// </summary>
    [Serializable]
    public class MMS_CancelRequestPCLogFiles : XmlCommand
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
       
        public MMS_CancelRequestPCLogFiles(int clientIdent, uint managementUID, string windowsComputerName, string ipAddress,
             DateTime fromDateTime, DateTime toDateTime)
            : base(XmlCommandID.MMS_CancelRequestPCLogFiles)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.windowsComputerName = windowsComputerName;
            this.ipAddress = ipAddress;

            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
       }
    }
    #endregion
}
