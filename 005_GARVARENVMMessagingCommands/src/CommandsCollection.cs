/*
 * Defines the command messages of a messaging layer, grouped into camera server commands (AM and
 * MJ), client commands (JM) and archive commands (PM). Every class derives from XmlCommand and
 * passes the XmlCommandID member of the same name to the base constructor; for the classes without
 * fields, that identifier is the only state they carry. A sender sets each payload field once
 * through the constructor, and the fields are then read through get-only properties that have no
 * setters. Configuration and sensor-program text is kept as a byte array made by
 * Compression.StringToArray and turned back into a string by Compression.ArrayToString on every
 * read. Date-times are wrapped in MessagingDateTime, and the classes are marked Serializable.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    #region Camera Server Commands
    #region AM XML Commands
    /// <summary>
    /// Starts an respectively ends a streaming
    /// </summary>
    [Serializable()]
    public class AM_StreamingCommand : XmlCommand
    {
        #region Member
        /// <summary>
        /// Identifies the camera the streaming command is for. As a uint it spans 0 to 4294967295,
        /// so it cannot be negative, and the constructor stores it without further checks.
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// Holds the start or end choice as a plain int. No range is enforced here, so any integer
        /// passes through, and the receiver alone interprets the value.
        /// </summary>
        private int streamingCommand;
        /// <summary>
        /// Stored exactly as the caller passes it: it is not parsed or validated here, so an empty
        /// string or null is carried as is.
        /// </summary>
        private string destinationIP;
        /// <summary>
        /// Not range-checked. For example, 70000 or -1 is kept unchanged even though a TCP or UDP
        /// port only spans 0 to 65535, so the receiver must cope with such values.
        /// </summary>
        private int destinationPort;
        /// <summary>
        /// Carried as an int with no unit conversion or bounds; whatever number the constructor
        /// receives is what TransferRate returns.
        /// </summary>
        private int transferRate;
        #endregion

        #region Get Properties
        /// <summary>
        /// SoapIgnore makes XmlSerializer skip this property when it uses SOAP-encoded mappings.
        /// The payload therefore lives in the private fields, which is what Serializable-based
        /// serialization writes.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int StreamingCommand
        {
            get { return streamingCommand; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int TransferRate
        {
            get { return transferRate; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The base constructor runs first and records the command identifier, and only then are
        /// the five fields assigned. The arguments are copied into the fields in the same order
        /// they are declared.
        /// </summary>
        public AM_StreamingCommand(uint cameraUID, int streamingCommand,
            string destinationIP, int destinationPort, int transferRate)
            : base(XmlCommandID.AM_StreamingCommand)
        {
            this.cameraUID = cameraUID;
            this.streamingCommand = streamingCommand;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.transferRate = transferRate;
        }
        #endregion
    }

    /// <summary>
    /// Reports if an remote server is connected respectively disconnected
    /// </summary>
    [Serializable()]
    public class AM_MetadataConnection : XmlCommand
    {
        #region Member
        /// <summary>
        /// Names the camera that the connection report refers to, in the same uint form
        /// AM_StreamingCommand uses for its camera.
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// True reports a connection and false a disconnection; one command carries exactly one of
        /// the two states.
        /// </summary>
        private bool connected;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool Connected
        {
            get { return connected; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores both values unchanged after the base constructor has set the
        /// AM_MetadataConnection identifier.
        /// </summary>
        public AM_MetadataConnection(uint cameraUID, bool connected)
            : base(XmlCommandID.AM_MetadataConnection)
        {
            this.cameraUID = cameraUID;
            this.connected = connected;
        }
        #endregion
    }

    /// <summary>
    /// Commands to intensions how to handle with a button press
    /// </summary>
    [Serializable()]
    public class AM_ButtonAction : XmlCommand
    {
        #region Member
        /// <summary>
        /// The trigger and function types are plain ints with no validation; the meaning of each
        /// number is left to the code that handles the command.
        /// </summary>
        private int buttonTriggerType;
        private int buttonFunctionType;
        /// <summary>
        /// The two additional ints and the two additional strings are general-purpose slots. Their
        /// meaning depends on the trigger and function types, and any of them may be zero, empty or
        /// null.
        /// </summary>
        private int addData1;
        private int addData2;
        private string addString1;
        private string addString2;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ButtonTriggerType
        {
            get { return buttonTriggerType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ButtonFunctionType
        {
            get { return buttonFunctionType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AddData1
        {
            get { return addData1; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AddData2
        {
            get { return addData2; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string AddString1
        {
            get { return addString1; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string AddString2
        {
            get { return addString2; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Copies all six arguments unchanged. JM_ButtonAction below has the same six fields and
        /// the same constructor signature, so a value set can be moved from one to the other field
        /// by field.
        /// </summary>
        public AM_ButtonAction(int buttonTriggerType, int buttonFunctionType,
            int addData1, int addData2, string addString1, string addString2)
            : base(XmlCommandID.AM_ButtonAction)
        {
            this.buttonTriggerType = buttonTriggerType;
            this.buttonFunctionType = buttonFunctionType;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addString1 = addString1;
            this.addString2 = addString2;
        }
        #endregion
    }

    /// <summary>
    /// Requests the camera firmware, that the alert status of all camera alarms must be sent
    /// </summary>
    [Serializable()]
    public class AM_RequestAlertStatus : XmlCommand
    {
        #region Constructor
        /// <summary>
        /// Has no fields; the XmlCommandID passed to the base is the whole request.
        /// </summary>
        public AM_RequestAlertStatus() : base(XmlCommandID.AM_RequestAlertStatus) { }
        #endregion
    }

    /// <summary>
    /// Clears a linked alert
    /// </summary>
    [Serializable()]
    public class AM_QuitAlert : XmlCommand
    {
        #region Member
        /// <summary>
        /// A 64-bit alert key, wider than the uint device identifiers. The same long key field
        /// appears in MJ_InsertAlert, MJ_ClearAlert, MJ_ReplyCameraJpeg and JM_Quit.
        /// </summary>
        private long alertKey;
        /// <summary>
        /// The alert time is held as a MessagingDateTime rather than a DateTime. The constructor
        /// wraps the DateTime it receives, and the property reads the wrapped value back.
        /// </summary>
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        /// <summary>
        /// Stored as an int with no validation, like the other type and cause codes of this
        /// command.
        /// </summary>
        private int cameraFunctionModule;
        private int alertType;
        private int alertQuitCause;
        /// <summary>
        /// Free text carried with the quit; JM_Quit has the same alert fields but no comment field.
        /// </summary>
        private string quitComment;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public long AlertKey
        {
            get { return alertKey; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public DateTime AlertDateTime
        {
            // Reads through the wrapper on every call. The field is only assigned in the
            // constructor, so it is set before this getter can run on a constructed instance.
            get { return alertDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertType
        {
            get { return alertType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertQuitCause
        {
            get { return alertQuitCause; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string QuitComment
        {
            get { return quitComment; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Takes a DateTime and wraps it at construction, while the other seven values are copied
        /// unchanged; the argument order matches the field order.
        /// </summary>
        public AM_QuitAlert(long alertKey, DateTime alertDateTime,
            int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType,
            int alertQuitCause, string quitComment)
            : base(XmlCommandID.AM_QuitAlert)
        {
            this.alertKey = alertKey;
            // Wrapping here is what lets the AlertDateTime getter dereference alertDateTime
            // without a null check.
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
            this.alertQuitCause = alertQuitCause;
            this.quitComment = quitComment;
        }
        #endregion
    }
    #endregion

    #region MJ XML Commands
    /// <summary>
    /// Replies the salt to the client
    /// </summary>
    [Serializable()]
    public class MJ_ReplySalt : XmlCommand
    {
        #region Member
        /// <summary>
        /// The salt is held as the exact string given, with no encoding or length rule applied in
        /// this class.
        /// </summary>
        private string salt;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public string Salt
        {
            get { return salt; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Single-value command: the base gets the MJ_ReplySalt identifier, and then the salt is
        /// stored.
        /// </summary>
        public MJ_ReplySalt(string salt) : base(XmlCommandID.MJ_ReplySalt)
        {
            this.salt = salt;
        }
        #endregion
    }

    /// <summary>
    /// Confirms the acceptation of the application
    /// </summary>
    [Serializable()]
    public class MJ_UserAccepted : XmlCommand
    {
        #region Member
        /// <summary>
        /// An integer identifier handed back with the acceptance; this class does not restrict its
        /// value.
        /// </summary>
        private int jsonIdent;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int JsonIdent
        {
            get { return jsonIdent; }
        }
        #endregion

        #region Constructor
        public MJ_UserAccepted(int jsonIdent) : base(XmlCommandID.MJ_UserAccepted)
        {
            this.jsonIdent = jsonIdent;
        }
        #endregion
    }

    /// <summary>
    /// Inform the client, that it was refused
    /// </summary>
    [Serializable()]
    public class MJ_UserRefused : XmlCommand
    {
        #region Member
        /// <summary>
        /// The refusal reason is an int code; zero or negative values are stored like any other.
        /// </summary>
        private int refuseReason;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int RefuseReason
        {
            get { return refuseReason; }
        }
        #endregion

        #region Constructor
        public MJ_UserRefused(int refuseReason) : base(XmlCommandID.MJ_UserRefused)
        {
            this.refuseReason = refuseReason;
        }
        #endregion
    }

    /// <summary>
    /// Sends an xml configuration to the client
    /// </summary>
    [Serializable()]
    public class MJ_XMLConfiguration : XmlCommand
    {
        #region Member
        private int controllID;
        private int controllInstance;
        /// <summary>
        /// The XML configuration is kept as a byte array, not as text. The constructor converts the
        /// incoming string, and the XMLConfig property converts it back.
        /// </summary>
        private byte[] xmlConfig;
        private int versionConfig;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllID
        {
            get { return controllID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string XMLConfig
        {
            // The conversion runs on every read and returns a newly produced string each time, so
            // callers that read it often should keep the result rather than call the getter again.
            get
            {
                // Convert configuration file from byte to a string
                return Compression.ArrayToString(xmlConfig);
            }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int VersionConfig
        {
            get { return versionConfig; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Converts the configuration string once, at construction. The other three values are
        /// copied unchanged, and versionConfig is not compared with any earlier version here.
        /// </summary>
        public MJ_XMLConfiguration(int controllID, int controllInstance, 
            string xmlConfig, int versionConfig)
            : base(XmlCommandID.MJ_XMLConfiguration)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            // Convert string to a configuration file (byte)
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
        }
        #endregion
    }

    /// <summary>
    /// A watchdog message with no payload; only the MJ_WatchDog identifier is sent. JM_WatchDog and
    /// the reply classes follow the same empty shape.
    /// </summary>
    [Serializable()]
    public class MJ_WatchDog : XmlCommand
    {
        #region Constructor
        public MJ_WatchDog() : base(XmlCommandID.MJ_WatchDog) { }
        #endregion
    }
    
    /// <summary>
    /// Empty reply counterpart, distinguished from MJ_WatchDog only by the XmlCommandID passed to
    /// the base.
    /// </summary>
    [Serializable()]
    public class MJ_ReplyWatchDog : XmlCommand
    {
        #region Constructor
        public MJ_ReplyWatchDog() : base(XmlCommandID.MJ_ReplyWatchDog) { }
        #endregion
    }

    /// <summary>
    /// Information about a new day mode
    /// </summary>
    [Serializable()]
    public class MJ_NewTime : XmlCommand
    {
        #region Member
        /// <summary>
        /// The current time travels as a MessagingDateTime, built in the constructor and read back
        /// as a DateTime through ActualDateTime.
        /// </summary>
        private MessagingDateTime actualDateTime;
        /// <summary>
        /// The three flags, dayMode, xDay and snowPossible, are independent booleans; the
        /// constructor does not check them against each other, so any combination can be sent.
        /// </summary>
        private bool dayMode;
        private bool xDay;
        /// <summary>
        /// An int code with no range check, stored next to the time and flags.
        /// </summary>
        private int programAction;
        private bool snowPossible;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public DateTime ActualDateTime
        {
            get { return actualDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool DayMode
        {
            get { return dayMode; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool XDay
        {
            get { return xDay; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ProgramAction
        {
            get { return programAction; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool SnowPossible
        {
            get { return snowPossible; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Wraps the DateTime first and then copies the three flags and the action code in
        /// declaration order.
        /// </summary>
        public MJ_NewTime(DateTime actualDateTime, bool dayMode, bool xDay,
            int programAction, bool snowPossible)
            : base(XmlCommandID.MJ_NewTime)
        {
            this.actualDateTime = new MessagingDateTime(actualDateTime);
            this.dayMode = dayMode;
            this.xDay = xDay;
            this.programAction = programAction;
            this.snowPossible = snowPossible;
        }
        #endregion
    }
    
    /// <summary>
    /// New configuration for the client necessary
    /// </summary>
    [Serializable()]
    public class MJ_NewConfiguration : XmlCommand
    {
        #region Member
        /// <summary>
        /// The only payload of this command: a flag that travels with the notice of a new
        /// configuration.
        /// </summary>
        private bool disconnect;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public bool Disconnect
        {
            get { return disconnect; }
        }
        #endregion

        #region Constructor
        public MJ_NewConfiguration(bool disconnect)
            : base(XmlCommandID.MJ_NewConfiguration)
        {
            this.disconnect = disconnect;
        }
        #endregion
    }

    /// <summary>
    /// Alerts of the server (cameras) for specific event
    /// </summary>
    [Serializable()]
    public class MJ_InsertAlert : XmlCommand
    {
        #region Member
        /// <summary>
        /// The alert identifiers repeat the layout of AM_QuitAlert: a long key, the wrapped time,
        /// device type and uint device id, the function module and the alert type.
        /// </summary>
        private long alertKey;
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int cameraFunctionModule;
        private int alertType;
        /// <summary>
        /// The flag is stored separately from the image, and the constructor does not compare them.
        /// For example, jpegUsed false with a non-empty array keeps both, so readers should check
        /// JPEGUsed before they use the image.
        /// </summary>
        private bool jpegUsed;
        /// <summary>
        /// Held as the array reference the caller passed; within one process, changes the caller
        /// makes to that array later show through JPEGImage.
        /// </summary>
        private byte[] jpegImage;
        /// <summary>
        /// SVG overlay text, stored as given; it is not converted through Compression, unlike the
        /// configuration strings.
        /// </summary>
        private string svgOverlay;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public long AlertKey
        {
            get { return alertKey; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertType
        {
            get { return alertType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool JPEGUsed
        {
            get { return jpegUsed; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public byte[] JPEGImage
        {
            // Returns the stored array itself, not a copy, so a caller that writes into it changes
            // this command's image.
            get { return jpegImage; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string SVGOverlay
        {
            get { return svgOverlay; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The alert time is wrapped, and the remaining stored values are copied unchanged into
        /// their fields.
        /// </summary>
        public MJ_InsertAlert(long alertKey, DateTime alertDateTime,
            int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType, 
            int listIndex, bool jpegUsed, byte[] jpegImage, string svgOverlay)
            : base(XmlCommandID.MJ_InsertAlert)
        {
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
            this.jpegUsed = jpegUsed;
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
        }
        #endregion
    }

    /// <summary>
    /// Removes an alarm of the task list
    /// </summary>
    [Serializable()]
    public class MJ_ClearAlert : XmlCommand
    {
        #region Member
        // Alarm details
        private long alertKey;
        /// <summary>
        /// The alert details of the clear command are a subset of MJ_InsertAlert: there is no
        /// function module, image or overlay.
        /// </summary>
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public long AlertKey
        {
            get { return alertKey; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertType
        {
            get { return alertType; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Wraps the time and copies the key, device type, device id and alert type; no other state
        /// is set.
        /// </summary>
        public MJ_ClearAlert(long alertKey, DateTime alertDateTime,
            int alertDeviceType, uint alertDeviceUID, int alertType)
            : base(XmlCommandID.MJ_ClearAlert)
        {
            // Alarm details
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
        }
        #endregion
    }

    /// <summary>
    /// Replies a JPEG picture of a camera
    /// </summary>
    [Serializable()]
    public class MJ_ReplyCameraJpeg : XmlCommand
    {
        #region Member
        /// <summary>
        /// The camera id is kept apart from alertDeviceUID, so a reply can name both the camera and
        /// the device behind the alert.
        /// </summary>
        private uint cameraUID;
        // Alarm details
        private long alertKey;
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;
        /// <summary>
        /// As in MJ_InsertAlert, the image flag and the image array are independent fields, and the
        /// constructor does not tie the flag to the array's content.
        /// </summary>
        private bool jPEGUsed;
        /// <summary>
        /// The stored array reference is returned unchanged by JPEGImage.
        /// </summary>
        private byte[] jPEGImage;
        private string sVGOverlay;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public long AlertKey
        {
            get { return alertKey; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertType
        {
            get { return alertType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool JPEGUsed
        {
            get { return jPEGUsed; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public byte[] JPEGImage
        {
            get { return jPEGImage; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string SVGOverlay
        {
            get { return sVGOverlay; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Nine values in and nine fields set: the time is wrapped, and every other argument is
        /// assigned directly, including the byte array reference.
        /// </summary>
        public MJ_ReplyCameraJpeg(uint cameraUID, long alertKey, DateTime alertDateTime, 
            int alertDeviceType, uint alertDeviceUID, int alertType, 
            bool jPEGUsed, byte[] jPEGImage, string sVGOverlay)
            : base(XmlCommandID.MJ_ReplyCameraJpeg)
        {
            this.cameraUID = cameraUID;
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
            this.jPEGUsed = jPEGUsed;
            this.jPEGImage = jPEGImage;
            this.sVGOverlay = sVGOverlay;
        }
        #endregion
    }

    /// <summary>
    /// Replies a live JPEG of a camera
    /// </summary>
    [Serializable()]
    public class MJ_ReplyLiveJpegPicture : XmlCommand
    {
        #region Member
        /// <summary>
        /// The controll id and instance pair appears in the configuration commands too, and it is
        /// stored here unchanged.
        /// </summary>
        private int controllID;
        private int controllInstance;
        private uint cameraUID;
        /// <summary>
        /// The two resolution values are stored whether or not this flag is set. For example, false
        /// together with 640 and 480 still keeps 640 and 480, so only the flag tells whether they
        /// apply.
        /// </summary>
        private bool specifiedResolution;
        private int resolutionHorizontal;
        /// <summary>
        /// Vertical size as an int, with no bounds; zero or negative values are carried unchanged.
        /// </summary>
        private int resolutionVertikal;
        /// <summary>
        /// The JPEG bytes are held by reference, without a copy or a length check.
        /// </summary>
        private byte[] jPEGImage;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllID
        {
            get { return controllID; ; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool SpecifiedResolution
        {
            get { return specifiedResolution; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ResolutionHorizontal
        {
            get { return resolutionHorizontal; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ResolutionVertikal
        {
            get { return resolutionVertikal; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public byte[] JPEGImage
        {
            get { return jPEGImage; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The fields match JM_RequestLiveJpegPicture's fields with the image added, and all seven
        /// values are copied unchanged after the base has set the identifier.
        /// </summary>
        public MJ_ReplyLiveJpegPicture(int controllID, int controllInstance, uint cameraUID, 
            bool specifiedResolution, int resolutionHorizontal, int resolutionVertikal, 
            byte[] jPEGImage) 
            : base(XmlCommandID.MJ_ReplyLiveJpegPicture)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.cameraUID = cameraUID;
            this.specifiedResolution = specifiedResolution;
            this.resolutionHorizontal = resolutionHorizontal;
            this.resolutionVertikal = resolutionVertikal;
            this.jPEGImage = jPEGImage;
        }
        #endregion
    }

    /// <summary>
    /// Replies the most recently xml config
    /// </summary>
    [Serializable()]
    public class MJ_ReplyExportXMLConf : XmlCommand
    {
        #region Member
        private int controllID;
        private int controllInstance;
        /// <summary>
        /// Byte form of the exported configuration; it holds the same kind of data as
        /// MJ_XMLConfiguration.xmlConfig.
        /// </summary>
        private byte[] xmlConfig;
        private int versionConfig;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllID
        {
            get { return controllID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string XMLConfig
        {
            // Converts the stored array back to a string on every read.
            get { return Compression.ArrayToString(xmlConfig); }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int VersionConfig
        {
            get { return versionConfig; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The configuration string is converted once here, and the id, instance and version are
        /// stored unchanged.
        /// </summary>
        public MJ_ReplyExportXMLConf(int controllID, int controllInstance,
            string xmlConfig, int versionConfig)
            : base(XmlCommandID.MJ_ReplyExportXMLConf)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
        }
        #endregion
    }

    /// <summary>
    /// Carries three separate sensor texts for one controll instance, each kept in byte form.
    /// </summary>
    [Serializable()]
    public class MJ_ReplyVariantsSensor : XmlCommand
    {
        #region Member
        private int controllInstance;
        /// <summary>
        /// Each of the three arrays is filled by its own Compression.StringToArray call, so the
        /// three texts are independent, and one can be empty while the others are not.
        /// </summary>
        private byte[] standardVariantsSensor;
        private byte[] customerVariantsSensor;
        private byte[] defaultProgrammingSensor;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string StandardVariantsSensor
        {
            // The three getters each convert only their own array, so reading one text does not
            // decode the other two.
            get { return Compression.ArrayToString(standardVariantsSensor); }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string CustomerVariantsSensor
        {
            get { return Compression.ArrayToString(customerVariantsSensor); }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string DefaultProgrammingSensor
        {
            get { return Compression.ArrayToString(defaultProgrammingSensor); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The instance is stored first, and then the three strings are converted in declaration
        /// order.
        /// </summary>
        public MJ_ReplyVariantsSensor(int controllInstance, 
            string standardVariantsSensor, string customerVariantsSensor, 
            string defaultProgrammingSensor)
            : base(XmlCommandID.MJ_ReplyVariantsSensor)
        {
            this.controllInstance = controllInstance;
            this.standardVariantsSensor = Compression.StringToArray(standardVariantsSensor);
            this.customerVariantsSensor = Compression.StringToArray(customerVariantsSensor);
            this.defaultProgrammingSensor = Compression.StringToArray(defaultProgrammingSensor);
        }
        #endregion
    }

    /// <summary>
    /// A sensor program for one camera, addressed by the controll instance and the camera id.
    /// </summary>
    [Serializable()]
    public class MJ_ReplySensorProg : XmlCommand
    {
        #region Member
        private int controllInstance;
        private uint cameraUID;
        /// <summary>
        /// The program text is kept as a byte array and decoded on each read of SensorProg.
        /// </summary>
        private byte[] sensorProg;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string SensorProg
        {
            get { return Compression.ArrayToString(sensorProg); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Converts the program string once while the two identifiers are copied unchanged.
        /// </summary>
        public MJ_ReplySensorProg(int controllInstance, uint cameraUID, string sensorProg)
            : base(XmlCommandID.MJ_ReplySensorProg)
        {
            this.controllInstance = controllInstance;
            this.cameraUID = cameraUID;
            this.sensorProg = Compression.StringToArray(sensorProg);
        }
        #endregion
    }
    #endregion
    #endregion

    #region Client Commands
    #region JM XML Commands
    /// <summary>
    /// Carries the user name and password, both as plain strings copied from the constructor
    /// arguments.
    /// </summary>
    [Serializable()]
    public class JM_UserRegistration : XmlCommand
    {
        #region Member
        private string userName;
        /// <summary>
        /// Held exactly as passed; this class applies no hashing or encoding to it.
        /// </summary>
        private string password;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public string UserName
        {
            get { return userName; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string Password
        {
            get { return password; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Assigns the user name and then the password after the base constructor has run.
        /// </summary>
        public JM_UserRegistration(string userName, string password) 
            : base(XmlCommandID.JM_UserRegistration)
        {
            this.userName = userName;
            this.password = password;
        }
        #endregion
    }

    /// <summary>
    /// Request an appropriate xml configuration
    /// </summary>
    [Serializable()]
    public class JM_RequestXMLConfig : XmlCommand
    {
        #region Member
        /// <summary>
        /// The request names a configuration by the same controll id and instance pair that
        /// MJ_XMLConfiguration carries.
        /// </summary>
        private int controllID;
        private int controllInstance;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllID
        {
            get { return controllID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        #endregion

        #region Constructor
        public JM_RequestXMLConfig(int controllID, int controllInstance) 
            : base(XmlCommandID.JM_RequestXMLConfig)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
        }
        #endregion
    }

    /// <summary>
    /// Request a salt for the login process
    /// </summary>
    [Serializable()]
    public class JM_RequestSalt : XmlCommand
    {
        /// <summary>
        /// The only payload of the salt request; it sits outside a Member region, but it is a
        /// private field like the others.
        /// </summary>
        private string userName;

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public string UserName
        {
            get { return userName; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the user name as given; null or empty names are not rejected here.
        /// </summary>
        public JM_RequestSalt(string userName) : base(XmlCommandID.JM_RequestSalt) 
        {
            this.userName = userName;
        }
        #endregion
    }

    /// <summary>
    /// Payload-free watchdog from the client group, identified only by JM_WatchDog.
    /// </summary>
    [Serializable()]
    public class JM_WatchDog : XmlCommand
    {
        #region Constructor
        public JM_WatchDog() : base(XmlCommandID.JM_WatchDog) { }
        #endregion
    }

    /// <summary>
    /// Empty reply; only its XmlCommandID separates it from JM_WatchDog.
    /// </summary>
    [Serializable()]
    public class JM_ReplyWatchDog : XmlCommand
    {
        #region Constructor
        public JM_ReplyWatchDog() : base(XmlCommandID.JM_ReplyWatchDog) { }
        #endregion
    }

    /// <summary>
    /// Request an alert status of the workspace
    /// </summary>
    [Serializable()]
    public class JM_RequestAlertStatus : XmlCommand
    {
        #region Constructor
        /// <summary>
        /// Has no fields, like AM_RequestAlertStatus, so the identifier alone makes up the request.
        /// </summary>
        public JM_RequestAlertStatus() : base(XmlCommandID.JM_RequestAlertStatus) { }
        #endregion
    }

    /// <summary>
    /// Request a live JPEG picture of a camera
    /// </summary>
    [Serializable()]
    public class JM_RequestLiveJpegPicture : XmlCommand
    {
        #region Member
        /// <summary>
        /// These six fields are the same as the first six of MJ_ReplyLiveJpegPicture, without the
        /// image.
        /// </summary>
        private int controllID;
        private int controllInstance;
        private uint cameraUID;
        /// <summary>
        /// The requested width and height are stored whether or not this flag is set; only the flag
        /// tells whether they are meant to be used.
        /// </summary>
        private bool specifiedResolution;
        private int resolutionHorizontal;
        private int resolutionVertikal;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllID
        {
            get { return controllID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public bool SpecifiedResolution
        {
            get { return specifiedResolution; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ResolutionHorizontal
        {
            get { return resolutionHorizontal; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ResolutionVertikal
        {
            get { return resolutionVertikal; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Copies all six arguments unchanged, with no check that the resolution values are
        /// positive.
        /// </summary>
        public JM_RequestLiveJpegPicture(int controllID, int controllInstance, uint cameraUID, 
            bool specifiedResolution, int resolutionHorizontal, int resolutionVertikal) 
            : base(XmlCommandID.JM_RequestLiveJpegPicture)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.cameraUID = cameraUID;
            this.specifiedResolution = specifiedResolution;
            this.resolutionHorizontal = resolutionHorizontal;
            this.resolutionVertikal = resolutionVertikal;
        }
        #endregion
    }

    /// <summary>
    /// Names a configuration to export by controll id and instance, the same pair that
    /// MJ_ReplyExportXMLConf carries.
    /// </summary>
    [Serializable()]
    public class JM_RequestExportXMLConf : XmlCommand
    {
        #region Member
        private int controllID;
        private int controllInstance;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllID
        {
            get { return controllID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        #endregion

        #region Constructor
        public JM_RequestExportXMLConf(int controllID, int controllInstance) : base(XmlCommandID.JM_RequestExportXMLConf)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
        }
        #endregion
    }

    /// <summary>
    /// Requests the sensor texts for one controll instance; the reply class holds the same instance
    /// field plus the three texts.
    /// </summary>
    [Serializable()]
    public class JM_RequestVariantsSensor : XmlCommand
    {
        #region Member
        private int controllInstance;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        #endregion

        #region Constructor
        public JM_RequestVariantsSensor(int controllInstance) : base(XmlCommandID.JM_RequestVariantsSensor)
        {
            this.controllInstance = controllInstance;
        }
        #endregion
    }

    /// <summary>
    /// Identifies a sensor program by controll instance and camera id, which matches the two
    /// identifier fields of MJ_ReplySensorProg.
    /// </summary>
    [Serializable()]
    public class JM_RequestSensorProg : XmlCommand
    {
        #region Member
        private int controllInstance;
        private uint cameraUID;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        #endregion

        #region Constructor
        public JM_RequestSensorProg(int controllInstance, uint cameraUID) : base(XmlCommandID.JM_RequestSensorProg)
        {
            this.controllInstance = controllInstance;
            this.cameraUID = cameraUID;
        }
        #endregion
    }

    /// <summary>
    /// Carries a sensor program to be saved, addressed only by camera id; unlike
    /// MJ_ReplySensorProg, there is no controll instance field.
    /// </summary>
    [Serializable()]
    public class JM_SaveSensorProg : XmlCommand
    {
        #region Member
        private uint cameraUID;
        /// <summary>
        /// The program is stored as a byte array and turned back into a string each time SensorProg
        /// is read.
        /// </summary>
        private byte[] sensorProg;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string SensorProg
        {
            get { return Compression.ArrayToString(sensorProg); }
        }
        #endregion

        #region Constructor
        public JM_SaveSensorProg(uint cameraUID, string sensorProg) : base(XmlCommandID.JM_SaveSensorProg)
        {
            this.cameraUID = cameraUID;
            // The conversion happens once, when the command is built, so later reads decode the
            // same bytes.
            this.sensorProg = Compression.StringToArray(sensorProg);
        }
        #endregion
    }

    /// <summary>
    /// Information of the client to store an xml configuration
    /// </summary>
    [Serializable()]
    public class JM_StoreAutoConfig : XmlCommand
    {
        #region Member
        /// <summary>
        /// An int code that selects the kind of automatic configuration; it is not validated here.
        /// </summary>
        private int autoConfigType;
        /// <summary>
        /// The XML text is converted to a byte array in the constructor and back to a string in
        /// XMLConfig.
        /// </summary>
        private byte[] xmlConfig;
        private int versionConfig;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int AutoConfigType
        {
            get { return autoConfigType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string XMLConfig
        {
            get
            {
                // Convert byte to a string
                return Compression.ArrayToString(xmlConfig);
            }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int VersionConfig
        {
            get { return versionConfig; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Copies the type, converts the configuration string, and then copies the version; no step
        /// depends on another.
        /// </summary>
        public JM_StoreAutoConfig(int autoConfigType, string xmlConfig, int versionConfig)
            : base(XmlCommandID.JM_StoreAutoConfig)
        {
            this.autoConfigType = autoConfigType;
            // Convert string to byte
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
        }
        #endregion
    }

    /// <summary>
    /// Commands to intensions how to handle with a button press
    /// </summary>
    [Serializable()]
    public class JM_ButtonAction : XmlCommand
    {
        #region Member
        /// <summary>
        /// The same six fields as AM_ButtonAction, in the same order, with the same unchecked int
        /// and string slots.
        /// </summary>
        private int buttonTriggerType;
        private int buttonFunctionType;
        private int addData1;
        private int addData2;
        private string addString1;
        private string addString2;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public int ButtonTriggerType
        {
            get { return buttonTriggerType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ButtonFunctionType
        {
            get { return buttonFunctionType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AddData1
        {
            get { return addData1; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AddData2
        {
            get { return addData2; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string AddString1
        {
            get { return addString1; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public string AddString2
        {
            get { return addString2; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Copies the six arguments unchanged after the base has set the JM_ButtonAction
        /// identifier.
        /// </summary>
        public JM_ButtonAction(int buttonTriggerType, int buttonFunctionType,
            int addData1, int addData2, string addString1, string addString2)
            : base(XmlCommandID.JM_ButtonAction)
        {
            this.buttonTriggerType = buttonTriggerType;
            this.buttonFunctionType = buttonFunctionType;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addString1 = addString1;
            this.addString2 = addString2;
        }
        #endregion
    }

    /// <summary>
    /// A button command addressed by a uint button id, with a trigger type and two additional ints
    /// but no function type or strings.
    /// </summary>
    [Serializable()]
    public class JM_UserButtonAction : XmlCommand
    {
        #region Member
        /// <summary>
        /// As a uint, this identifier spans 0 to 4294967295, and it is stored unchanged.
        /// </summary>
        private uint buttonUID;
        private int buttonTriggerType;
        private int addData1;
        private int addData2;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public uint ButtonUID
        {
            get { return buttonUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int ButtonTriggerType
        {
            get { return buttonTriggerType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AddData1
        {
            get { return addData1; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AddData2
        {
            get { return addData2; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Assigns the four values in declaration order once the base has set the
        /// JM_UserButtonAction identifier.
        /// </summary>
        public JM_UserButtonAction(uint buttonUID, int buttonTriggerType, int addData1, int addData2) : base(XmlCommandID.JM_UserButtonAction)
        {
            this.buttonUID = buttonUID;
            this.buttonTriggerType = buttonTriggerType;
            this.addData1 = addData1;
            this.addData2 = addData2;
        }
        #endregion
    }

    /// <summary>
    /// Carries the same alert identification as AM_QuitAlert, including the quit cause, but no
    /// comment text.
    /// </summary>
    [Serializable()]
    public class JM_Quit : XmlCommand
    {
        #region Member
        private long alertKey;
        /// <summary>
        /// The alert time is wrapped in MessagingDateTime at construction and unwrapped by
        /// AlertDateTime.
        /// </summary>
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int cameraFunctionModule;
        private int alertType;
        /// <summary>
        /// The quit cause is an int code stored without range checks.
        /// </summary>
        private int alertQuitCause;
        #endregion

        #region Get Properties
        [System.Xml.Serialization.SoapIgnore()]
        public long AlertKey
        {
            get { return alertKey; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; ; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertType
        {
            get { return alertType; }
        }
        [System.Xml.Serialization.SoapIgnore()]
        public int AlertQuitCause
        {
            get { return alertQuitCause; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Wraps the time and copies the other six values unchanged, in the order the fields are
        /// declared.
        /// </summary>
        public JM_Quit(long alertKey, DateTime alertDateTime,
            int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType, 
            int alertQuitCause) : base(XmlCommandID.JM_Quit)
        {
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
            this.alertQuitCause = alertQuitCause;
        }
        #endregion
    }
    #endregion
    #endregion

    #region Archive Commands
    #region PM XML Commands
    /// <summary>
    /// Has no payload; the PM_RequestXMLConfig identifier alone makes up the request.
    /// </summary>
    [Serializable()]
    public class PM_RequestXMLConfig : XmlCommand
    {
        #region Constructor
        /// <summary>
        /// The body is empty, so the base constructor call is the only work this constructor does.
        /// </summary>
        public PM_RequestXMLConfig()
            : base(XmlCommandID.PM_RequestXMLConfig)
        {
        }
        #endregion
    }

    /// <summary>
    /// Empty watchdog reply in the archive group, distinguished only by PM_ReplyWatchDog.
    /// </summary>
    [Serializable()]
    public class PM_ReplyWatchDog : XmlCommand
    {
        #region Constructor
        public PM_ReplyWatchDog() : base(XmlCommandID.PM_ReplyWatchDog) { }
        #endregion
    }
    #endregion
    #endregion
}
