/*
 * Defines the PM_ command messages, XmlCommand subclasses that pass their XmlCommandID to the base
 * constructor and expose constructor-set values through read-only getters. The live and archive
 * replies and the error command share a block of routing fields with the MP_ streaming requests:
 * client ident, management and camera UIDs, a request handle, a command code and a stream profile
 * number. The replies add streaming-server connection data, the archive reply adds a file
 * timestamp and indices, and the error command adds an int error code. The disc-size reply carries
 * three ulong sizes and a drive letter string; the watchdog carries nothing.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{  
    #region PM_WatchDog
    /// <summary>
    /// Payload-free; the PM_WatchDog ID is its only content.
    /// </summary>
    [Serializable]
    public class PM_WatchDog: XmlCommand
    {
        public PM_WatchDog()
            :base(XmlCommandID.PM_WatchDog)
        {
        }
    }
    #endregion
    #region PM_StreamingServerLiveReply
    /// <summary>
    /// Mirrors MP_StreamingServerLiveRequest field for field, except that the connection block
    /// names the streaming server instead of the device server.
    /// </summary>
    [Serializable]
    public class PM_StreamingServerLiveReply : XmlCommand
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
        /// The streaming-server address, port and credentials are stored as given; the IP string is
        /// not parsed and the port is not range-checked here.
        /// </summary>
        private string streamingServerIP;
        [SoapIgnore]
        public string StreamingServerIP
        {
            get { return streamingServerIP; }
        }
        private int streamingServerRtspPort;
        [SoapIgnore]
        public int StreamingServerRtspPort
        {
            get { return streamingServerRtspPort; }
        }
        private bool streamingServerAuthentification;
        [SoapIgnore]
        public bool StreamingServerAuthentification
        {
            get { return streamingServerAuthentification; }
        }
        private string streamingServerAccessUser;
        [SoapIgnore]
        public string StreamingServerAccessUser
        {
            get { return streamingServerAccessUser; }
        }
        private string streamingServerAccessPassword;
        [SoapIgnore]
        public string StreamingServerAccessPassword
        {
            get { return streamingServerAccessPassword; }
        }


        /// <summary>
        /// Stores eleven arguments one-to-one, with streamingCommand going into
        /// streamingServerCommand. Adjacent int or string parameters would swap silently if passed
        /// in the wrong order.
        /// </summary>
        public PM_StreamingServerLiveReply(int clientIdent, uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber,
            string streamingServerIP, int streamingServerRtspPort, bool streamingServerAuthentification, string streamingServerAccessUser, string streamingServerAccessPassword)
            : base(XmlCommandID.PM_StreamingServerLiveReply)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.requestHandle = requestHandle;
            this.streamingServerCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.streamingServerIP = streamingServerIP;
            this.streamingServerRtspPort = streamingServerRtspPort;
            this.streamingServerAuthentification = streamingServerAuthentification;
            this.streamingServerAccessUser = streamingServerAccessUser;
            this.streamingServerAccessPassword = streamingServerAccessPassword;
        }
    }
    #endregion

    #region PM_StreamingServerError
    /// <summary>
    /// Reuses the six routing fields of the streaming commands and replaces the connection data
    /// with one int error code.
    /// </summary>
    [Serializable]
    public class PM_StreamingServerError : XmlCommand
    {
        #region fields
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
        /// An opaque int; nothing here maps it to a meaning or restricts its range.
        /// </summary>
        private int streamingServerError;
        [SoapIgnore]
        public int StreamingServerError
        {
            get { return streamingServerError; }
        }
        #endregion
        #region def.ctor
        /// <summary>
        /// Stores the six routing values and the error code unchanged. Despite the def.ctor region
        /// around it, it takes seven arguments, and the class has no parameterless constructor.
        /// </summary>
        public PM_StreamingServerError(int clientIdent, uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber,
            int streamingServerError)
            : base(XmlCommandID.PM_StreamingServerError)
        {
            this.clientIdent = clientIdent;
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.requestHandle = requestHandle;
            this.streamingServerCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;

            this.streamingServerError = streamingServerError;
        }
        #endregion
    }
    #endregion


    #region PM_StreamingServerArchivReply
    /// <summary>
    /// Mirrors MP_StreamingServerArchivRequest, with the connection block describing the streaming
    /// server rather than the device server.
    /// </summary>
    [Serializable]
    public class PM_StreamingServerArchivReply : XmlCommand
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
        /// Wrapped in MessagingDateTime at construction; the getter unwraps it on each read.
        /// </summary>
        private MessagingDateTime fileDateTime;
        [SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
        }
        private uint recordingFileIndex;
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        private uint recordingPicIndex;
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        
        /// <summary>
        /// Despite its name, this field holds the streamingServerIP constructor argument and backs
        /// the StreamingServerIP property. Renaming it changes the field name that [Serializable]
        /// formatters record.
        /// </summary>
        private string deviceServerIP;
        [SoapIgnore]
        public string StreamingServerIP
        {
            get { return deviceServerIP; }
        }
        private int streamingServerRtspPort;
        [SoapIgnore]
        public int StreamingServerRtspPort
        {
            get { return streamingServerRtspPort; }
        }
        private bool streamingServerAuthentification;
        [SoapIgnore]
        public bool StreamingServerAuthentification
        {
            get { return streamingServerAuthentification; }
        }
        private string streamingServerAccessUser;
        [SoapIgnore]
        public string StreamingServerAccessUser
        {
            get { return streamingServerAccessUser; }
        }
        private string streamingServerAccessPassword;
        [SoapIgnore]
        public string StreamingServerAccessPassword
        {
            get { return streamingServerAccessPassword; }
        }


        /// <summary>
        /// Stores fourteen arguments one-to-one except fileDateTime, which is wrapped in a new
        /// MessagingDateTime. The streamingServerIP argument goes into the deviceServerIP field.
        /// </summary>
        public PM_StreamingServerArchivReply(int clientIdent, uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber,
            DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex,
            string streamingServerIP, int streamingServerRtspPort, bool streamingServerAuthentification, string streamingServerAccessUser, string streamingServerAccessPassword)
            : base(XmlCommandID.PM_StreamingServerArchivReply)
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

            this.deviceServerIP = streamingServerIP;
            this.streamingServerRtspPort = streamingServerRtspPort;
            this.streamingServerAuthentification = streamingServerAuthentification;
            this.streamingServerAccessUser = streamingServerAccessUser;
            this.streamingServerAccessPassword = streamingServerAccessPassword;
        }
    }
    #endregion
    #region PM_ReplyCheckDiscSize
    /// <summary>
    /// Has the same client ident, streaming-server UID and control instance fields as
    /// MP_RequestCheckDiscSize, followed by three disc sizes and a drive letter.
    /// </summary>
    [Serializable]
    public class PM_ReplyCheckDiscSize : XmlCommand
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
        /// <summary>
        /// The three sizes are unsigned 64-bit values stored independently. Nothing checks that
        /// usedSizeRecords plus freeSizeOnDisc stays within discSize, so inconsistent figures pass
        /// through, and no unit is fixed here.
        /// </summary>
        private ulong discSize;
        [SoapIgnore]
        public ulong DiscSize
        {
            get { return discSize; }
        }
        private ulong usedSizeRecords;
        [SoapIgnore]
        public ulong UsedSizeRecords
        {
            get { return usedSizeRecords; }
        }
        private ulong freeSizeOnDisc;
        [SoapIgnore]
        public ulong FreeSizeOnDisc
        {
            get { return freeSizeOnDisc; }
        }
        
        /// <summary>
        /// A plain string, so an empty value, null or a string of any length is accepted.
        /// </summary>
        private string driveLetter;
        [SoapIgnore]
        public string DriveLetter
        {
            get { return driveLetter; }
        }

        /// <summary>
        /// The parameter StreamingServerUID hides the property of the same name inside this
        /// constructor, so the assignment below reads the argument. If the parameter were renamed
        /// without updating that line, it would read the property instead and store the field's
        /// still-zero value.
        /// </summary>
        public PM_ReplyCheckDiscSize(int clientIdent, uint StreamingServerUID, int controllInstance, ulong discSize, ulong usedSizeRecords, ulong freeSizeOnDisc, string driveLetter):
            base(XmlCommandID.PM_ReplyCheckDiscSize)
        {
            this.clientIdent = clientIdent;
            this.streamingServerUID = StreamingServerUID;
            this.controllInstance = controllInstance;
            this.discSize = discSize;
            this.usedSizeRecords = usedSizeRecords;
            this.freeSizeOnDisc = freeSizeOnDisc;
            this.driveLetter = driveLetter;
        }
    }
    #endregion
}
