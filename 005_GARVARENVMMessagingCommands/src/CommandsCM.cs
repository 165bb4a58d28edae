/*
 * Defines the commands a client sends to the management server. Each class passes its own
 * XmlCommandID to the XmlCommand base constructor, stores its arguments, and exposes them through
 * read-only getters. Every class is marked [Serializable] and every getter carries SoapIgnore, so
 * runtime serialization works from the stored fields while SOAP XML mapping skips the getters.
 * Dates are wrapped in MessagingDateTime when stored and unwrapped when read. Two configuration
 * strings are held as byte arrays through Compression and turned back into text on each read. No
 * constructor validates its arguments, and no property has a setter, so values are fixed at
 * construction except for the contents of arrays passed in.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    #region Client->Management Server Commands

    /// <summary>
    /// Requests the recordings of one camera between two times. recType and maxRecordEntry are
    /// passed through as opaque ints, and this class gives them no meaning.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordsCamera : XmlCommand
    { 
        /// <summary>
        /// The private fields are the payload. With [Serializable], runtime serialization writes
        /// fields, not properties, so renaming or retyping a field changes the serialized form even
        /// when the getter stays the same.
        /// </summary>
        private uint   managementUID;
        private uint   cameraUID;
        /// <summary>
        /// Dates are kept as MessagingDateTime, not DateTime. The matching getters return the
        /// wrapped value's DateTime property, so callers only ever see a plain DateTime.
        /// </summary>
        private MessagingDateTime recordingFromDateTime;
        private MessagingDateTime recordingToDateTime;
        /// <summary>
        /// Both ints are stored unchecked. Zero, negative or very large values are kept exactly as
        /// passed.
        /// </summary>
        private int    recType;
        private int    maxRecordEntry;

        /// <summary>
        /// SoapIgnore leaves this getter out of SOAP-encoded XML mapping. The getters only read
        /// fields and add no data of their own to a serialized command.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public uint                     ManagementUID            { get { return managementUID; } }        
        [System.Xml.Serialization.SoapIgnore]
        public uint                     CameraUID                { get { return cameraUID; } }
        /// <summary>
        /// Unwraps the stored MessagingDateTime on every read through its DateTime property instead
        /// of returning the wrapper.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public DateTime                 RecordingFromDateTime    { get { return recordingFromDateTime.DateTime; } }
        [System.Xml.Serialization.SoapIgnore]
        public DateTime                 RecordingToDateTime      { get { return recordingToDateTime.DateTime; } }
        [System.Xml.Serialization.SoapIgnore]
        public int                      RecType                  { get { return recType; } }
        [System.Xml.Serialization.SoapIgnore]
        public int                      MaxRecordEntry           { get { return maxRecordEntry; } }
        
        /// <summary>
        /// The base constructor runs first with XmlCommandID.CM_RequestRecordsCamera, then the
        /// fields are filled. The from and to times are never compared, so a from time later than
        /// the to time is stored as given.
        /// </summary>
        public CM_RequestRecordsCamera (uint managementUID, uint cameraUID, DateTime recordingFromDateTime, DateTime recordingToDateTime, int recType, int maxRecordEntry) 
            : base (XmlCommandID.CM_RequestRecordsCamera)
        {
            this.managementUID          = managementUID;
            this.cameraUID              = cameraUID;
            // Each DateTime is wrapped in a new MessagingDateTime, which is the form the fields
            // keep for serialization.
            this.recordingFromDateTime  = new MessagingDateTime(recordingFromDateTime);
            this.recordingToDateTime    = new MessagingDateTime(recordingToDateTime);
            this.recType                = recType;
            this.maxRecordEntry         = maxRecordEntry;
        }
    }

    /// <summary>
    /// Requests an auto-configuration addressed by management UID, controll ID, controll instance
    /// and type. CM_RequestDefaultAutoConfig has the same four fields, getters and constructor
    /// shape; only the command ID passed to the base differs.
    /// </summary>
    [Serializable]
    public class CM_RequestAutoConfig : XmlCommand
    {
        private uint managementUID;
        /// <summary>
        /// controllID, controllInstance and autoConfigType are signed ints, while managementUID is
        /// a uint. These field types are part of the serialized form, so a sender and receiver must
        /// agree on them.
        /// </summary>
        private int controllID;
        private int controllInstance;
        private int autoConfigType;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID { get { return controllID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        [System.Xml.Serialization.SoapIgnore]
        public int AutoConfigType { get { return autoConfigType; } }

        /// <summary>
        /// Stores all four values unchecked after the base constructor records
        /// XmlCommandID.CM_RequestAutoConfig.
        /// </summary>
        public CM_RequestAutoConfig (uint managementUID, int controllID, int controllInstance, int autoConfigType) : base (XmlCommandID.CM_RequestAutoConfig)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.autoConfigType = autoConfigType;
        }
    }

    /// <summary>
    /// Field-for-field twin of CM_RequestAutoConfig. Code that handles both can read the same four
    /// getters and tell them apart only by command ID.
    /// </summary>
    [Serializable]
    public class CM_RequestDefaultAutoConfig : XmlCommand
    {
        private uint managementUID;
        private int controllID;
        private int controllInstance;
        private int autoConfigType;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID { get { return controllID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        [System.Xml.Serialization.SoapIgnore]
        public int AutoConfigType { get { return autoConfigType; } }

        /// <summary>
        /// Takes the same arguments in the same order as the CM_RequestAutoConfig constructor, so a
        /// call can switch between the two by changing only the class name.
        /// </summary>
        public CM_RequestDefaultAutoConfig (uint managementUID, int controllID, int controllInstance, int autoConfigType) : base (XmlCommandID.CM_RequestDefaultAutoConfig)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.autoConfigType = autoConfigType;
        }
    }

    /// <summary>
    /// Carries an XML configuration text with its auto config type and version number. Unlike
    /// CM_SignXMLConf, the text is kept as the string passed in and never goes through Compression.
    /// </summary>
    [Serializable]
    public class CM_StoreAutoConfig : XmlCommand
    {
        private uint managementUID;
        private int autoConfigType;        
        /// <summary>
        /// Held as the given string, so its whole length is serialized. Null and empty strings are
        /// stored unchanged.
        /// </summary>
        private string xmlConfig;
        /// <summary>
        /// Stored as given. Nothing here compares it with any other version value.
        /// </summary>
        private int versionConfig;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int AutoConfigType { get { return autoConfigType; } }

        [System.Xml.Serialization.SoapIgnore]
        public string XMLConfig { get { return xmlConfig; } }

        [System.Xml.Serialization.SoapIgnore]
        public int VersionConfig { get { return versionConfig; } }

        /// <summary>
        /// Copies the four arguments in declaration order after the base constructor receives
        /// XmlCommandID.CM_StoreAutoConfig.
        /// </summary>
        public CM_StoreAutoConfig (uint managementUID, int autoConfigType, string xmlConfig, int versionConfig) : base (XmlCommandID.CM_StoreAutoConfig)
        {
            this.managementUID = managementUID;
            this.autoConfigType = autoConfigType;
            this.xmlConfig = xmlConfig;
            this.versionConfig = versionConfig;
        }
    }

    /// <summary>
    /// Addresses one camera through management, device server and controll identifiers, and carries
    /// an IP string, a user name and a password named for ONVIF.
    /// </summary>
    [Serializable]
    public class CM_RequestONVIFCamera : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private uint deviceServerUID;
        private int controllID;
        private int controllInstance;
        /// <summary>
        /// The IP is kept as text and not parsed. Any string, including empty or null, is accepted,
        /// and the user name and password are stored the same way.
        /// </summary>
        private string onvifCameraIP;
        private string onvifUserName;
        private string onvifPassword;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID { get { return cameraUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID { get { return controllID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        [System.Xml.Serialization.SoapIgnore]
        public string OnvifCameraIP { get { return onvifCameraIP; } }

        [System.Xml.Serialization.SoapIgnore]
        public string OnvifUserName { get { return onvifUserName; } }

        [System.Xml.Serialization.SoapIgnore]
        public string OnvifPassword { get { return onvifPassword; } }

        /// <summary>
        /// Assigns all eight fields from the arguments with no checks. The three uint identifiers
        /// come first in the parameter list, which makes it easy to swap them by mistake because
        /// they share a type.
        /// </summary>
        public CM_RequestONVIFCamera (uint managementUID, uint cameraUID, uint deviceServerUID, int controllID, int controllInstance, string onvifCameraIP, string onvifUserName, string onvifPassword) 
            : base (XmlCommandID.CM_RequestONVIFCamera)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.deviceServerUID = deviceServerUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.onvifCameraIP = onvifCameraIP;
            this.onvifUserName = onvifUserName;
            this.onvifPassword = onvifPassword;
        }
    }

    /// <summary>
    /// Starts a smart search over one camera's recordings between two times for the session named
    /// by smartSearchIdent. The events request and the command class that follow carry the same
    /// four identifiers.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordingSmartSearch : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        /// <summary>
        /// The same ident field appears in all three smart search commands. It is what ties an
        /// events request or a control command to the search started here.
        /// </summary>
        private uint smartSearchIdent;
        private int recType;
        private MessagingDateTime beginDateTime;
        private MessagingDateTime endDateTime;
        /// <summary>
        /// Holds the bytes produced by Compression.StringToArray, not the configuration text. Only
        /// the getter turns them back into a string.
        /// </summary>
        private byte[] smartSearchConfiguration;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID { get { return cameraUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint SmartSearchIdent { get { return smartSearchIdent; } }

        [System.Xml.Serialization.SoapIgnore]
        public int RecType { get { return recType; } }

        [System.Xml.Serialization.SoapIgnore]
        public DateTime BeginDateTime { get { return beginDateTime.DateTime; } }

        [System.Xml.Serialization.SoapIgnore]
        public DateTime EndDateTime { get { return endDateTime.DateTime; } }

        /// <summary>
        /// Calls Compression.ArrayToString on every read and caches nothing. Each access repeats
        /// the conversion, so read it once into a local when you need it several times.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public string SmartSearchConfiguration { get { return Compression.ArrayToString(smartSearchConfiguration); } }

        /// <summary>
        /// Recording smartsearch query
        /// </summary>
        /// <param name="managementUID">Management UID</param>
        /// <param name="deviceServerUID">Device server UID</param>
        /// <param name="cameraUID">Camera identification</param>
        /// <param name="smartSearchIdent">Smartsearch session ident</param>
        /// <param name="recType">Type of recording</param>
        /// <param name="beginDateTime">Begin date and time</param>
        /// <param name="endDateTime">End date and time</param>
        /// <param name="smartSearchConfiguration">Smartsearch configuration, stored compressed</param>
        public CM_RequestRecordingSmartSearch (
            uint managementUID,
            uint deviceServerUID,
            uint cameraUID, 
            uint smartSearchIdent,
            int recType, 
            DateTime beginDateTime, 
            DateTime endDateTime, 
            string smartSearchConfiguration)
            : base (XmlCommandID.CM_RequestRecordingSmartSearch)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.smartSearchIdent = smartSearchIdent;
            this.recType = recType;
            // Begin and end are wrapped separately and never compared, so a reversed or
            // zero-length range is stored as given.
            this.beginDateTime = new MessagingDateTime(beginDateTime);
            this.endDateTime = new MessagingDateTime(endDateTime);
            // The conversion runs last. If Compression.StringToArray throws, the constructor does
            // not complete and the caller gets no command object.
            this.smartSearchConfiguration = Compression.StringToArray(smartSearchConfiguration);
        }
    }

    /// <summary>
    /// Asks for the events of a smart search session. It uses the same management, device server,
    /// camera and session identifiers as the search request, plus a single request time.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordingSmartSearchEvents : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint smartSearchIdent;

        /// <summary>
        /// Only one date is carried here, unlike the begin and end pair of the search request. It
        /// is wrapped in MessagingDateTime like every other date in this file.
        /// </summary>
        private MessagingDateTime requestDate;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID { get { return cameraUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint SmartSearchIdent { get { return smartSearchIdent; } }


        [System.Xml.Serialization.SoapIgnore]
        public DateTime RequestDate { get { return requestDate.DateTime; } }

        /// <summary>
        /// Recording smartsearch get events
        /// </summary>
        /// <param name="managementUID">Management UID</param>
        /// <param name="deviceServerUID">Device server UID</param>
        /// <param name="cameraUID">Camera UID</param>
        /// <param name="smartSearchIdent">Smartsearch session ident to query</param>
        /// <param name="requestDate">Requested date and time</param>
        public CM_RequestRecordingSmartSearchEvents(
            uint managementUID,
            uint deviceServerUID,
            uint cameraUID,
            uint smartSearchIdent,
            DateTime requestDate)
            : base(XmlCommandID.CM_RequestRecordingSmartSearchEvents)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.smartSearchIdent = smartSearchIdent;
            // Wraps the request time and stores the four identifiers unchecked.
            this.requestDate = new MessagingDateTime(requestDate);
        }
    }

    /// <summary>
    /// Sends a control code for a smart search session. The code is an int that this class maps to
    /// no meaning, so any value is accepted.
    /// </summary>
    [Serializable]
    public class CM_RecordingSmartSearchCommand : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint smartSearchIdent;
        /// <summary>
        /// Held as a plain int. Code that uses this class decides what each value means, and no
        /// value is rejected here.
        /// </summary>
        private int recordingSmartSearchCommand;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID { get { return cameraUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint SmartSearchIdent { get { return smartSearchIdent; } }

        [System.Xml.Serialization.SoapIgnore]
        public int RecordingSmartSearchCommand { get { return recordingSmartSearchCommand; } }

        /// <summary>
        /// Recording smartsearch command
        /// </summary>
        /// <param name="recordingSmartSearchCommand">Command for the smartsearch session</param>
        public CM_RecordingSmartSearchCommand(
                uint managementUID,
                uint deviceServerUID,
                uint cameraUID,
                uint smartSearchIdent,
                int recordingSmartSearchCommand)
            : base(XmlCommandID.CM_RecordingSmartSearchCommand)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.smartSearchIdent = smartSearchIdent;
            // Stored last, after the four identifiers that name the session.
            this.recordingSmartSearchCommand = recordingSmartSearchCommand;
        }
    }

    /// <summary>
    /// Describes a video backup: a time range, cameras with stream profiles, hash, encryption and
    /// MP4 flags, user credentials and a destination with its own credentials. CM_StartVideoBackup
    /// has identical fields, getters and constructor parameters; only the command ID differs.
    /// </summary>
    [Serializable]
    public class CM_PrepareVideoBackup : XmlCommand
    {
        private uint managementUID;
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        /// <summary>
        /// The caller's arrays are stored by reference, not copied. Changes made to them after
        /// construction show up in this command, and nothing checks that the camera and profile
        /// arrays have the same length or are not null.
        /// </summary>
        private uint[] cameraList;
        private int[] streamProfileList;
        private bool createBackupHashFile;
        private bool encryptBackFiles;
        private string userName;
        private string userPassword;
        /// <summary>
        /// The flag and the second password are independent. Setting the flag does not require the
        /// string, and clearing it does not erase the string; both are stored as passed.
        /// </summary>
        private bool useSecondPassword;
        private string userSecondPassword;
        private bool convertToMP4;
        /// <summary>
        /// The destination path and its credentials are plain strings with no path or format check,
        /// so an empty or null path is stored.
        /// </summary>
        private string destinationPath;
        private string destinationUserName;
        private string destinationPassword;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        
        [System.Xml.Serialization.SoapIgnore]
        public DateTime FromDateTime { get { return fromDateTime.DateTime; } }

        [System.Xml.Serialization.SoapIgnore]
        public DateTime ToDateTime { get { return toDateTime.DateTime; } }

        /// <summary>
        /// Returns the stored array itself. A caller that writes into it changes the command, and a
        /// null passed to the constructor comes back as null.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public uint[] CameraList { get { return cameraList; } }

        [System.Xml.Serialization.SoapIgnore]
        public int[] StreamProfileList { get { return streamProfileList; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool CreateBackupHashFile { get { return createBackupHashFile; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool EncryptBackFiles { get { return encryptBackFiles; } }

        [System.Xml.Serialization.SoapIgnore]
        public string UserName { get { return userName; } }

        [System.Xml.Serialization.SoapIgnore]
        public string UserPassword { get { return userPassword; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool UseSecondPassword { get { return useSecondPassword; } }

        [System.Xml.Serialization.SoapIgnore]
        public string UserSecondPassword { get { return userSecondPassword; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool ConvertToMP4 { get { return convertToMP4; } }

        [System.Xml.Serialization.SoapIgnore]
        public string DestinationPath { get { return destinationPath; } }

        [System.Xml.Serialization.SoapIgnore]
        public string DestinationUserName { get { return destinationUserName; } }

        [System.Xml.Serialization.SoapIgnore]
        public string DestinationPassword { get { return destinationPassword; } }

        /// <summary>
        /// Fifteen parameters in a fixed order. Several neighbours share a type (three strings in a
        /// row, several bools), so swapped arguments still compile; named arguments at call sites
        /// guard against that.
        /// </summary>
        public CM_PrepareVideoBackup(        
            uint managementUID,
            DateTime fromDateTime,
            DateTime toDateTime,
            uint[] cameraList,
            int[] streamProfileList,
            bool createBackupHashFile,
            bool encryptBackFiles,
            string userName,
            string userPassword,
            bool useSecondPassword,
            string userSecondPassword,
            bool convertToMP4,
            string destinationPath,
            string destinationUserName,
            string destinationPassword) : base(XmlCommandID.CM_PrepareVideoBackup)
        {
            this.managementUID = managementUID;
            // From and to are wrapped separately and never compared, so an empty or reversed range
            // is kept as given.
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
            this.cameraList = cameraList;
            this.streamProfileList = streamProfileList;
            this.createBackupHashFile = createBackupHashFile;
            this.encryptBackFiles = encryptBackFiles;
            this.userName = userName;
            this.userPassword = userPassword;
            this.useSecondPassword = useSecondPassword;
            this.userSecondPassword = userSecondPassword;
            this.convertToMP4 = convertToMP4;
            this.destinationPath = destinationPath;
            this.destinationUserName = destinationUserName;
            this.destinationPassword = destinationPassword;
        }
    }


    /// <summary>
    /// Same payload as CM_PrepareVideoBackup, sent under XmlCommandID.CM_StartVideoBackup.
    /// </summary>
    [Serializable]
    public class CM_StartVideoBackup : XmlCommand
    {
        private uint managementUID;
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        /// <summary>
        /// Stored by reference like the prepare command's arrays, so the same array instances can
        /// end up shared by a prepare and a start command built from them.
        /// </summary>
        private uint[] cameraList;
        private int[] streamProfileList;
        private bool createBackupHashFile;
        private bool encryptBackFiles;
        private string userName;
        private string userPassword;
        private bool useSecondPassword;
        private string userSecondPassword;
        private bool convertToMP4;
        private string destinationPath;
        private string destinationUserName;
        private string destinationPassword;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public DateTime FromDateTime { get { return fromDateTime.DateTime; } }

        [System.Xml.Serialization.SoapIgnore]
        public DateTime ToDateTime { get { return toDateTime.DateTime; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint[] CameraList { get { return cameraList; } }

        [System.Xml.Serialization.SoapIgnore]
        public int[] StreamProfileList { get { return streamProfileList; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool CreateBackupHashFile { get { return createBackupHashFile; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool EncryptBackFiles { get { return encryptBackFiles; } }

        [System.Xml.Serialization.SoapIgnore]
        public string UserName { get { return userName; } }

        [System.Xml.Serialization.SoapIgnore]
        public string UserPassword { get { return userPassword; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool UseSecondPassword { get { return useSecondPassword; } }

        [System.Xml.Serialization.SoapIgnore]
        public string UserSecondPassword { get { return userSecondPassword; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool ConvertToMP4 { get { return convertToMP4; } }

        [System.Xml.Serialization.SoapIgnore]
        public string DestinationPath { get { return destinationPath; } }

        [System.Xml.Serialization.SoapIgnore]
        public string DestinationUserName { get { return destinationUserName; } }

        [System.Xml.Serialization.SoapIgnore]
        public string DestinationPassword { get { return destinationPassword; } }

        /// <summary>
        /// Takes the same fifteen parameters in the same order as CM_PrepareVideoBackup, so the
        /// values used for preparing can be passed unchanged when starting.
        /// </summary>
        public CM_StartVideoBackup(        
            uint managementUID,
            DateTime fromDateTime,
            DateTime toDateTime,
            uint[] cameraList,
            int[] streamProfileList,
            bool createBackupHashFile,
            bool encryptBackFiles,
            string userName,
            string userPassword,
            bool useSecondPassword,
            string userSecondPassword,
            bool convertToMP4,
            string destinationPath,
            string destinationUserName,
            string destinationPassword) : base(XmlCommandID.CM_StartVideoBackup)
        {
            this.managementUID = managementUID;
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
            this.cameraList = cameraList;
            this.streamProfileList = streamProfileList;
            this.createBackupHashFile = createBackupHashFile;
            this.encryptBackFiles = encryptBackFiles;
            this.userName = userName;
            this.userPassword = userPassword;
            this.useSecondPassword = useSecondPassword;
            this.userSecondPassword = userSecondPassword;
            this.convertToMP4 = convertToMP4;
            this.destinationPath = destinationPath;
            this.destinationUserName = destinationUserName;
            this.destinationPassword = destinationPassword;
        }
    }

    /// <summary>
    /// Carries only the management UID. It names no backup or job, so it identifies nothing beyond
    /// that UID.
    /// </summary>
    [Serializable]
    public class CM_AbortVideoBackup : XmlCommand
    { 
        private uint managementUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        
        public CM_AbortVideoBackup(uint managementUID) : base (XmlCommandID.CM_AbortVideoBackup)
        {
            this.managementUID = managementUID;
        }
    }

    /// <summary>
    /// Identifies the user by userUID, with no management UID, and carries two password strings.
    /// The class does not compare them or test them for null or empty.
    /// </summary>
    [Serializable]
    public class CM_ChangePassword : XmlCommand
    {
        private uint   userUID;
        private string password;
        /// <summary>
        /// The second password is stored exactly like the first. Any relation between them is left
        /// to the code that reads the getters.
        /// </summary>
        private string password2;

        [System.Xml.Serialization.SoapIgnore]
        public uint   UserUID   { get { return userUID; } }
        
        [System.Xml.Serialization.SoapIgnore]
        public string Password  { get { return password; } }
        
        [System.Xml.Serialization.SoapIgnore]
        public string Password2 { get { return password2; } }
        
        public CM_ChangePassword (uint userUID, string password, string password2) : base (XmlCommandID.CM_ChangePassword)
        {
            this.userUID = userUID;
            this.password = password;
            this.password2 = password2;
        }
    }

    /// <summary>
    /// Carries a management UID and a device server UID, both uint and both stored unchecked. Zero
    /// is accepted like any other value.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordingStatisticUpdate : XmlCommand
    {
        private uint   managementUID;
        private uint   deviceServerUID;
        
        [System.Xml.Serialization.SoapIgnore]
        public uint   ManagementUID     { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint   DeviceServerUID   { get { return deviceServerUID; } }

        public CM_RequestRecordingStatisticUpdate (uint managementUID, uint deviceServerUID) : base (XmlCommandID.CM_RequestRecordingStatisticUpdate)
        {
            this.managementUID      = managementUID;
            this.deviceServerUID    = deviceServerUID;
        }
    }

    /// <summary>
    /// Carries an XML configuration addressed by controll ID and instance, with a version number.
    /// Unlike CM_StoreAutoConfig, the text is held as bytes from Compression.StringToArray.
    /// </summary>
    [Serializable]
    public class CM_SignXMLConf : XmlCommand
    {
        private uint managementUID;
        private int controllID;
        private int controllInstance;
        private byte[] xmlConfig;
        private int versionConfig;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID { get { return controllID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        /// <summary>
        /// Rebuilds the string with Compression.ArrayToString on every read and caches nothing.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public string XMLConfig { get { return Compression.ArrayToString(xmlConfig); } }

        [System.Xml.Serialization.SoapIgnore]
        public int VersionConfig { get { return versionConfig; } }

        public CM_SignXMLConf(uint managementUID, int controllID, int controllInstance, string xmlConfig, int versionConfig) : base(XmlCommandID.CM_SignXMLConf)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            // If the conversion throws, the constructor does not complete. The fields assigned
            // before it do not matter then, because no command object reaches the caller.
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
        }
    }

    /// <summary>
    /// Asks for a public key for one controll ID and instance. The three identifiers are stored
    /// unchecked.
    /// </summary>
    [Serializable]
    public class CM_RequestSignaturePublicKey : XmlCommand
    {
        private uint managementUID;
        private int controllID;
        private int controllInstance;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID { get { return controllID; } }
        
        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        public CM_RequestSignaturePublicKey (uint managementUID, int controllID, int controllInstance) : base(XmlCommandID.CM_RequestSignaturePublicKey)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;            
        }
    }

    /// <summary>
    /// Takes only a management UID and a controll instance, with no controll ID, unlike the auto
    /// config and signing commands.
    /// </summary>
    [Serializable]
    public class CM_RequestRollBackConfigNames : XmlCommand
    {
        private uint managementUID;
        private int controllInstance;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        public CM_RequestRollBackConfigNames(uint managementUID, int controllInstance) : base (XmlCommandID.CM_RequestRollBackConfigNames)
        {
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
        }
    }

    /// <summary>
    /// Adds a configName string to the same two identifiers as CM_RequestRollBackConfigNames. The
    /// name is not checked, so empty or null is stored.
    /// </summary>
    [Serializable]
    public class CM_RequestRollBackConfig : XmlCommand
    {
        private uint managementUID;
        private int controllInstance;
        private string configName;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        [System.Xml.Serialization.SoapIgnore]
        public string ConfigName { get { return configName; } }

        public CM_RequestRollBackConfig(uint managementUID, int controllInstance, string configName) : base(XmlCommandID.CM_RequestRollBackConfig)
        {
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
            this.configName = configName;
        }
    }

    /// <summary>
    /// Names a generic device by UID and type string, and an object by ID and type string.
    /// CM_StopDomeTracking carries exactly the same five fields in the same constructor order.
    /// </summary>
    [Serializable]
    public class CM_StartDomeTracking : XmlCommand
    {
        private uint managementUID;
        private uint genericDeviceUID;
        /// <summary>
        /// Type values are free-form strings. Nothing in this class limits them to a set of values
        /// or normalises their case.
        /// </summary>
        private string genericDeviceType;
        private uint objectID;
        private string objectType;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint GenericDeviceUID { get { return genericDeviceUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public string GenericDeviceType { get { return genericDeviceType; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint ObjectID { get { return objectID; } }

        [System.Xml.Serialization.SoapIgnore]
        public string ObjectType { get { return objectType; } }

        /// <summary>
        /// Assigns the five values unchecked after passing XmlCommandID.CM_StartDomeTracking to the
        /// base.
        /// </summary>
        public CM_StartDomeTracking(uint managementUID, uint genericDeviceUID, string genericDeviceType, uint objectID, string objectType) : base (XmlCommandID.CM_StartDomeTracking)
        {
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
        }

    }

    /// <summary>
    /// Mirrors CM_StartDomeTracking field for field under XmlCommandID.CM_StopDomeTracking, so
    /// stopping needs the same device and object values as starting.
    /// </summary>
    [Serializable]
    public class CM_StopDomeTracking : XmlCommand
    {
        private uint managementUID;
        private uint genericDeviceUID;
        private string genericDeviceType;
        private uint objectID;
        private string objectType;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint GenericDeviceUID { get { return genericDeviceUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public string GenericDeviceType { get { return genericDeviceType; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint ObjectID { get { return objectID; } }

        [System.Xml.Serialization.SoapIgnore]
        public string ObjectType { get { return objectType; } }

        public CM_StopDomeTracking(uint managementUID, uint genericDeviceUID, string genericDeviceType, uint objectID, string objectType) : base(XmlCommandID.CM_StopDomeTracking)
        {
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
        }
    }

    /// <summary>
    /// Carries a preset for a 360 camera: number, name, pan, tilt and field of view, plus a clear
    /// flag.
    /// </summary>
    [Serializable]
    public class CM_Cam360Action : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private uint cam360PreSetNumber;
        private string cam360PreSetPositionName;
        /// <summary>
        /// Pan, tilt and field of view are floats with no range or unit enforced here. Negative
        /// values, NaN or infinity are stored as given.
        /// </summary>
        private float cam360PreSetPan;
        private float cam360PreSetTilt;
        private float cam360PreSetFieldOfView;
        /// <summary>
        /// The constructor requires every argument, so a request that only sets this flag still has
        /// to supply a number, a name and the three angles.
        /// </summary>
        private bool  cam360PreClearPos;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID { get { return cameraUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public uint Cam360PreSetNumber { get { return cam360PreSetNumber; } }

        [System.Xml.Serialization.SoapIgnore]
        public string Cam360PreSetPositionName { get { return cam360PreSetPositionName; } }

        [System.Xml.Serialization.SoapIgnore]
        public float Cam360PreSetPan { get { return cam360PreSetPan; } }

        [System.Xml.Serialization.SoapIgnore]
        public float Cam360PreSetTilt { get { return cam360PreSetTilt; } }

        [System.Xml.Serialization.SoapIgnore]
        public float Cam360PreSetFieldOfView { get { return cam360PreSetFieldOfView; } }

        [System.Xml.Serialization.SoapIgnore]
        public bool Cam360PreClearPos { get { return cam360PreClearPos; } }

        public CM_Cam360Action(uint managementUID, uint cameraUID, uint cam360PreSetNumber, string cam360PreSetPositionName, float cam360PreSetPan, float cam360PreSetTilt, float cam360PreSetFieldOfView, bool cam360PreClearPos) : base (XmlCommandID.CM_Cam360Action)
        {
            this.managementUID              = managementUID;
            this.cameraUID                  = cameraUID;
            this.cam360PreSetNumber         = cam360PreSetNumber;
            this.cam360PreSetPositionName   = cam360PreSetPositionName;
            this.cam360PreSetPan            = cam360PreSetPan;
            this.cam360PreSetTilt           = cam360PreSetTilt;
            this.cam360PreSetFieldOfView    = cam360PreSetFieldOfView;
            this.cam360PreClearPos          = cam360PreClearPos;
        }
    }
    /// <summary>
    /// Unlike the other commands, this class uses get-only auto-properties instead of named private
    /// fields. [Serializable] serialization therefore stores the compiler-generated backing fields,
    /// and it carries no management UID.
    /// </summary>
    [Serializable]
    public class CM_SendSubsystemMessage : XmlCommand
    {
        /// <summary>
        /// A get-only auto-property can be assigned only in the constructor, so each value is fixed
        /// once the object exists.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public uint MessageID { get; }
        [System.Xml.Serialization.SoapIgnore]
        public uint RemoteMessageType { get; }
        [System.Xml.Serialization.SoapIgnore]
        public string MessageString { get; }
        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceUID { get; }
        [System.Xml.Serialization.SoapIgnore]
        public int DeviceTypeSub { get; }
        [System.Xml.Serialization.SoapIgnore]
        public uint SubSystemUID { get; }

        /// <summary>
        /// Sets all six properties with no checks. A null messageString is kept as null.
        /// </summary>
        public CM_SendSubsystemMessage(uint messageID, uint remoteMessageType, string messageString, uint deviceUID, int deviceTypeSub, uint subSystemUID) : base(XmlCommandID.CM_SendSubsystemMessage)
        {
            this.MessageID = messageID;
            this.RemoteMessageType = remoteMessageType;
            this.MessageString = messageString;
            this.DeviceUID = deviceUID;
            this.DeviceTypeSub = deviceTypeSub;
            this.SubSystemUID = subSystemUID;
        }
    }

    /// <summary>
    /// Carries a product key string for a controll instance. The key is stored as given, with no
    /// format or length check.
    /// </summary>
    [Serializable]
    public class CM_TransferHaspProductKey : XmlCommand
    {
        private uint managementUID;
        private string productKey;
        private int  controllInstance;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public string ProductKey { get { return productKey; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        public CM_TransferHaspProductKey(uint managementUID, string productKey, int controllInstance) : base (XmlCommandID.CM_TransferHaspProductKey)
        {
            this.managementUID = managementUID;
            this.productKey = productKey;
            this.controllInstance = controllInstance;
        }
    }


    /// <summary>
    /// Carries only a management UID and a controll instance: the same shape as
    /// CM_RequestRollBackConfigNames, under a different command ID.
    /// </summary>
    [Serializable]
    public class CM_RequestHaspC2VFile : XmlCommand
    {
        private uint managementUID;
        private int controllInstance;

        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance { get { return controllInstance; } }

        public CM_RequestHaspC2VFile(uint managementUID, int controllInstance) : base (XmlCommandID.CM_RequestHaspC2VFile)
        {
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
        }
    }
    #endregion Client->Management Server Commands
}
