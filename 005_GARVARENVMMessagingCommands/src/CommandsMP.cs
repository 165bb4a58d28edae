/*
 * Defines the MP_ command messages, each an XmlCommand subclass that fixes its XmlCommandID in the
 * base constructor and exposes constructor-set values through read-only getters. The configuration
 * command stores its XML text as the byte array produced by Compression.StringToArray and turns it
 * back into a string on each read. The live and archive streaming requests share routing fields
 * (client ident, management and camera UIDs, a request handle, a command code and a profile
 * number) plus device-server connection data. The archive request adds a file timestamp and file
 * and picture indices. The smaller commands carry a disc-size query target, a disconnect flag, or
 * nothing.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    #region MPXMLConfiguration
    [Serializable]
    public class MP_XMLConfiguration : XmlCommand
    {
        /// <summary>
        /// Holds the configuration in the form returned by Compression.StringToArray. Only this
        /// array is kept, so the string exists again only when XMLConfig converts it back.
        /// </summary>
        private byte[] xmlConfig;
        [SoapIgnore]
        public string XMLConfig
        {
            // Runs Compression.ArrayToString on every read instead of caching, so each repeated
            // read repeats the conversion.
            get { return Compression.ArrayToString(xmlConfig); }
        }

        private int versionConfig;
        [SoapIgnore]
        public int VersionConfig
        {
            get { return versionConfig; }
        }

        private uint deviceServerUID;
        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }

        /// <summary>
        /// Converts xmlConfig at construction, so whatever StringToArray does with a null or empty
        /// string happens here rather than when the command is read.
        /// </summary>
        public MP_XMLConfiguration(string xmlConfig, int versionConfig, uint deviceServerUID)
            : base(XmlCommandID.MP_XMLConfiguration)
        {
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
            this.deviceServerUID = deviceServerUID;
        }
    }
    #endregion    

    #region MP_WatchDog
    /// <summary>
    /// No payload; the MP_WatchDog ID handed to the base is its entire content.
    /// </summary>
    [Serializable]
    public class MP_WatchDog : XmlCommand
    {
        public MP_WatchDog() :
            base(XmlCommandID.MP_WatchDog)
        {
        }
    }
    #endregion
    #region MP_ReplyWatchDog
    [Serializable]
    public class MP_ReplyWatchDog : XmlCommand
    {
        public MP_ReplyWatchDog() :
            base(XmlCommandID.MP_ReplyWatchDog)
        {
        }
    }
    #endregion
    #region MP_StreamingServerLiveRequest
    [Serializable]
    public class MP_StreamingServerLiveRequest : XmlCommand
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
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        /// <summary>
        /// Passed through as an opaque int; nothing in this class interprets or validates it.
        /// </summary>
        private int requestHandle;
        [SoapIgnore]
        public int RequestHandle
        {
            get { return requestHandle; }
        }
        /// <summary>
        /// Filled from the constructor parameter named streamingCommand, not
        /// streamingServerCommand; the names differ but the value is stored unchanged.
        /// </summary>
        private int streamingServerCommand;
        [SoapIgnore]
        public int StreamingServerCommand
        {
            get { return streamingServerCommand; }
        }
        private int streamProfileNumber;
        [SoapIgnore]
        public int StreamProfileNumber
        {
            get { return streamProfileNumber; }
        }

        /// <summary>
        /// Device-server connection data: the IP as a string, the RTSP port as an int, an
        /// authentication flag, and user and password strings. All are stored without parsing or
        /// range checks, so a malformed address or a port outside 0 to 65535 is accepted here.
        /// </summary>
        private string deviceServerIP;
        [SoapIgnore]
        public string DeviceServerIP
        {
            get { return deviceServerIP; }
        }
        private int deviceServerRtspPort;
        [SoapIgnore]
        public int DeviceServerRtspPort
        {
            get { return deviceServerRtspPort; }
        }
        /// <summary>
        /// The user and password fields are kept whatever this flag says; the constructor does not
        /// clear them when it is false.
        /// </summary>
        private bool deviceServerAuthentification;
        [SoapIgnore]
        public bool DeviceServerAuthentification
        {
            get { return deviceServerAuthentification; }
        }
        private string deviceServerAccessUser;
        [SoapIgnore]
        public string DeviceServerAccessUser
        {
            get { return deviceServerAccessUser; }
        }
        private string deviceServerAccessPassword;
        [SoapIgnore]
        public string DeviceServerAccessPassword
        {
            get { return deviceServerAccessPassword; }
        }


        /// <summary>
        /// Assigns all eleven arguments one-to-one with no checks. Argument order is the contract
        /// callers must match, because neighbouring parameters share the type int or string and
        /// would swap silently, for example requestHandle, streamingCommand and
        /// streamProfileNumber.
        /// </summary>
        public MP_StreamingServerLiveRequest(int clientIdent, uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber,
            string deviceServerIP, int deviceServerRtspPort, bool deviceServerAuthentification, string deviceServerAccessUser, string deviceServerAccessPassword)
            :base(XmlCommandID.MP_StreamingServerLiveRequest)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.requestHandle = requestHandle;
            this.streamingServerCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.deviceServerIP = deviceServerIP;
            this.deviceServerRtspPort = deviceServerRtspPort;
            this.deviceServerAuthentification = deviceServerAuthentification;
            this.deviceServerAccessUser = deviceServerAccessUser;
            this.deviceServerAccessPassword = deviceServerAccessPassword;
        }        
    }
    #endregion
    #region MP_StreamingServerArchivRequest
    /// <summary>
    /// Has the same routing and connection fields as MP_StreamingServerLiveRequest, plus a file
    /// timestamp and two unsigned indices placed between them.
    /// </summary>
    [Serializable]
    public class MP_StreamingServerArchivRequest : XmlCommand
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
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        private int requestHandle;
        [SoapIgnore]
        public int RequestHandle
        {
            get { return requestHandle; }
        }
        private int streamingServerCommand;
        [SoapIgnore]
        public int StreamingServerCommand
        {
            get { return streamingServerCommand; }
        }
        private int streamProfileNumber;
        [SoapIgnore]
        public int StreamProfileNumber
        {
            get { return streamProfileNumber; }
        }

        /// <summary>
        /// Wrapped in MessagingDateTime at construction and unwrapped by the getter on each read.
        /// </summary>
        private MessagingDateTime fileDateTime;
        [SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
        }
        /// <summary>
        /// Unsigned and unchecked, so zero is stored like any other value; no range against a
        /// recording is enforced here.
        /// </summary>
        private uint recordingFileIndex;
        [SoapIgnore]
        public uint   RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        private uint recordingPicIndex;
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        private string deviceServerIP;
        [SoapIgnore]
        public string DeviceServerIP
        {
            get { return deviceServerIP; }
        }
        private int deviceServerRtspPort;
        [SoapIgnore]
        public int DeviceServerRtspPort
        {
            get { return deviceServerRtspPort; }
        }
        private bool deviceServerAuthentification;
        [SoapIgnore]
        public bool DeviceServerAuthentification
        {
            get { return deviceServerAuthentification; }
        }
        private string deviceServerAccessUser;
        [SoapIgnore]
        public string DeviceServerAccessUser
        {
            get { return deviceServerAccessUser; }
        }
        private string deviceServerAccessPassword;
        [SoapIgnore]
        public string DeviceServerAccessPassword
        {
            get { return deviceServerAccessPassword; }
        }


        /// <summary>
        /// Stores fourteen arguments one-to-one; fileDateTime is the only one transformed, into a
        /// new MessagingDateTime.
        /// </summary>
        public MP_StreamingServerArchivRequest(int clientIdent, uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber,
            DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex, string deviceServerIP, int deviceServerRtspPort, bool deviceServerAuthentification, string deviceServerAccessUser, string deviceServerAccessPassword)
            : base(XmlCommandID.MP_StreamingServerArchivRequest)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.requestHandle = requestHandle;
            this.streamingServerCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.deviceServerIP = deviceServerIP;
            this.deviceServerRtspPort = deviceServerRtspPort;
            this.deviceServerAuthentification = deviceServerAuthentification;
            this.deviceServerAccessUser = deviceServerAccessUser;
            this.deviceServerAccessPassword = deviceServerAccessPassword;
        }     
    }
    #endregion
    #region MP_RequestCheckDiscSize
    /// <summary>
    /// Carries a client ident, a streaming-server UID and a control instance number, all stored as
    /// given.
    /// </summary>
    [Serializable]
    public class MP_RequestCheckDiscSize : XmlCommand
    {
        private int clientIdent;
        [SoapIgnore]
        public int ClientIdent
        {
            get { return clientIdent; }
        }
        private uint streamingServerUID;
        [SoapIgnore]
        public uint StreamingServerUID
        {
            get { return streamingServerUID; }
        }
        private int controllInstance;
        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        

        public MP_RequestCheckDiscSize(int clientIdent, uint streamingServerUID, int controllInstance):
            base(XmlCommandID.MP_RequestCheckDiscSize)
        {
            this.clientIdent = clientIdent;
            this.streamingServerUID = streamingServerUID;
            this.controllInstance = controllInstance;
        }
    }
    #endregion
    #region MP_NewConfiguration

    /// <summary>
    /// Its single flag is fixed at construction; nothing in this class acts on it.
    /// </summary>
    [Serializable]
    public class MP_NewConfiguration : XmlCommand
    {
        private bool disconnect;
        [SoapIgnore]
        public bool Disconnect
        {
            get
            {
                return disconnect;
            }
        }

        public MP_NewConfiguration(bool disconnect)
            :base(XmlCommandID.MP_NewConfiguration)
        {
            this.disconnect = disconnect;
        }
    }
    #endregion 
}
