/*
 * Defines one message class per command, and each is a fixed payload. The constructor passes its
 * own XmlCommandID to the XmlCommand base and copies its arguments into private fields, and
 * read-only properties hand those fields back to the receiver. DateTime arguments are wrapped in
 * MessagingDateTime when the command is built and unwrapped through its DateTime member when read.
 * The two store-setting commands keep their settings text as a byte array made by
 * Compression.StringToArray and turn it back with Compression.ArrayToString on every read. Every
 * property carries SoapIgnore, and no constructor checks its arguments, so nulls, empty strings
 * and out-of-range numbers pass through unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{

    #region CM_RequestAllPCLogFiles
    /// <summary>
    /// Carries a management id, a time window and a list of PCLogFile entries. No property has a
    /// setter, so the payload cannot change after construction apart from the array contents
    /// described on the list field.
    /// </summary>
    [Serializable]
    public class CM_RequestAllPCLogFiles : XmlCommand
    {
        #region Fields
        /// <summary>
        /// A management id of this kind is the first field of every command in this file except
        /// CM_ConnectionRequest and CM_MobileVersion.
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// Kept wrapped in MessagingDateTime and unwrapped by FromDateTime on each read. The
        /// constructor does not check that this value comes before toDateTime, so an inverted
        /// window is stored as given.
        /// </summary>
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        /// <summary>
        /// The array reference is stored as passed, not copied. Changes the caller later makes to
        /// its elements show up through PCLogFileList, and a null array is accepted.
        /// </summary>
        private PCLogFile[] pcLogFileList;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return fromDateTime.DateTime; }
        }

        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return toDateTime.DateTime; }
        }

        [SoapIgnore]
        public PCLogFile[] PCLogFileList
        {
            get { return pcLogFileList; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// The base call runs first and fixes the command id. The body then copies the arguments,
        /// wrapping both DateTime values.
        /// </summary>
        public CM_RequestAllPCLogFiles(uint managementUID, DateTime fromDateTime, DateTime toDateTime, PCLogFile[] pcLogFileList)
            : base(XmlCommandID.CM_RequestAllPCLogFiles)
        {
            this.managementUID = managementUID;
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
            this.pcLogFileList = pcLogFileList;
        }
        #endregion
    }
    #endregion

    #region CM_CancelRequestAllPCLogFiles
    /// <summary>
    /// Carries the same id and time window as CM_RequestAllPCLogFiles, with a requestID string in
    /// place of the log file list. Nothing in this class ties the requestID to any other command
    /// object.
    /// </summary>
    [Serializable]
    public class CM_CancelRequestAllPCLogFiles : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        /// <summary>
        /// Stored exactly as given. A null or empty requestID is not rejected here, so any matching
        /// against it happens wherever the command is consumed.
        /// </summary>
        private string requestID;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return fromDateTime.DateTime; }
        }

        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return toDateTime.DateTime; }
        }

        [SoapIgnore]
        public string RequestID
        {
            get { return requestID; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Wraps both dates in MessagingDateTime. The other two arguments are stored unchanged.
        /// </summary>
        public CM_CancelRequestAllPCLogFiles(uint managementUID, DateTime fromDateTime, DateTime toDateTime, string requestID)
            : base(XmlCommandID.CM_CancelRequestAllPCLogFiles)
        {
            this.managementUID = managementUID;
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
            this.requestID = requestID;
        }
        #endregion
    }
    #endregion

    #region CM_DeleteLogFiles
    /// <summary>
    /// Its fields and constructor signature match CM_CancelRequestAllPCLogFiles exactly, and only
    /// the XmlCommandID passed to the base differs. A receiver can only tell the two apart by that
    /// id, so keep it distinct when editing either class.
    /// </summary>
    [Serializable]
    public class CM_DeleteLogFiles : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        /// <summary>
        /// Stored as given with no null or format check.
        /// </summary>
        private string requestID;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return fromDateTime.DateTime; }
        }

        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return toDateTime.DateTime; }
        }

        [SoapIgnore]
        public string RequestID
        {
            get { return requestID; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Identical in form to the cancel command's constructor. Only the XmlCommandID passed to
        /// the base differs.
        /// </summary>
        public CM_DeleteLogFiles(uint managementUID, DateTime fromDateTime, DateTime toDateTime, string requestID)
            : base(XmlCommandID.CM_DeleteLogFiles)
        {
            this.managementUID = managementUID;
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
            this.requestID = requestID;
        }
        #endregion
    }
    #endregion

    #region CM_AlertQuitCause
    /// <summary>
    /// Describes one alert by management id, key, time, device, camera module and type, plus a quit
    /// cause. Every code is kept as a raw int, and nothing here maps it to an enum or checks its
    /// range.
    /// </summary>
    [Serializable]
    public class CM_AlertQuitCause : XmlCommand
    {
        #region Fields
        private uint managementUID;
        /// <summary>
        /// The only long-typed key in this class. The device and management ids are uint.
        /// </summary>
        private long alertKey;
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int cameraFunctionModule;
        private int alertType;
        /// <summary>
        /// Raw int code with no range check here.
        /// </summary>
        private int alertQuitCause;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public long AlertKey
        {
            get { return alertKey; }
        }

        [SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }

        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }

        [SoapIgnore]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; }
        }

        [SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        [SoapIgnore]
        public int AlertQuitCause
        {
            get { return alertQuitCause; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// From alertDeviceUID on, the int parameters cameraFunctionModule, alertType and
        /// alertQuitCause follow one another. Swapping them at a call site still compiles and
        /// silently stores the wrong codes, so pass them in the declared order.
        /// </summary>
        public CM_AlertQuitCause(uint managementUID, long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType, int alertQuitCause)
            : base(XmlCommandID.CM_AlertQuitCause)
        {
            this.managementUID = managementUID;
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

    #region CM_StreamingRequest
    /// <summary>
    /// Carries a streaming instruction for one camera: a command code, a destination address and
    /// port, a transfer rate, a video handle and a token.
    /// </summary>
    [Serializable]
    public class CM_StreamingRequest : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private uint cameraUID;
        /// <summary>
        /// Raw int code, stored without any check against a set of known commands.
        /// </summary>
        private int streamingCommand;
        /// <summary>
        /// Kept as text. This class does not parse or validate it as an IP address.
        /// </summary>
        private string destinationIP;
        /// <summary>
        /// An int that is not checked against the 0 to 65535 port range.
        /// </summary>
        private int destinationPort;
        private int transferRate;
        private int videoHandle;
        /// <summary>
        /// Passed through unchanged, and null is accepted.
        /// </summary>
        private string token;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public int StreamingCommand
        {
            get { return streamingCommand; }
        }

        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }

        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }

        [SoapIgnore]
        public int TransferRate
        {
            get { return transferRate; }
        }

        [SoapIgnore]
        public int VideoHandle
        {
            get { return videoHandle; }
        }

        [SoapIgnore]
        public string Token
        {
            get { return token; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// The fields are assigned in a different order from their declaration, with videoHandle
        /// before destinationIP. This is harmless because each line is an independent field store.
        /// The int parameters destinationPort, transferRate and videoHandle follow one another and
        /// are easy to swap at a call site.
        /// </summary>
        public CM_StreamingRequest(uint managementUID, uint cameraUID, int streamingCommand, string destinationIP, int destinationPort, int transferRate, int videoHandle, string token)
            : base(XmlCommandID.CM_StreamingRequest)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.streamingCommand = streamingCommand;
            this.videoHandle = videoHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.transferRate = transferRate;
            this.token = token;
        }
        #endregion
    }
    #endregion

    #region CM_OpenRamArchiveStreaming
    /// <summary>
    /// Opens a stream of an archive for one camera. It holds the archive handle, the destination
    /// address and port, WAN settings, an int ramType, a base port and a token.
    /// </summary>
    [Serializable]
    public class CM_OpenRamArchiveStreaming : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;
        /// <summary>
        /// Stored independently of wanTransferRate. Nothing forces the rate to zero or checks it
        /// when this flag is false.
        /// </summary>
        private bool wanModeActive;
        private uint wanTransferRate;
        /// <summary>
        /// A raw int with no range check.
        /// </summary>
        private int ramType;
        /// <summary>
        /// Held next to destinationPort as a second int port value. Neither is range-checked.
        /// </summary>
        private int basePort;
        private string token;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }

        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }

        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }

        [SoapIgnore]
        public bool WanModeActive
        {
            get { return wanModeActive; }
        }

        [SoapIgnore]
        public uint WanTransferRate
        {
            get { return wanTransferRate; }
        }

        [SoapIgnore]
        public int RamType
        {
            get { return ramType; }
        }

        [SoapIgnore]
        public int BasePort
        {
            get { return basePort; }
        }

        [SoapIgnore]
        public string Token
        {
            get { return token; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Ten parameters, copied one to one into fields. cameraUID and archiveHandle are adjacent
        /// uints and are easy to swap at a call site.
        /// </summary>
        public CM_OpenRamArchiveStreaming(uint managementUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int ramType, int basePort, string token)
            : base(XmlCommandID.CM_OpenRamArchiveStreaming)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.wanModeActive = wanModeActive;
            this.wanTransferRate = wanTransferRate;
            this.ramType = ramType;
            this.basePort = basePort;
            this.token = token;
        }
        #endregion
    }
    #endregion

    #region CM_CloseArchiveStreaming
    /// <summary>
    /// Unlike CM_OpenRamArchiveStreaming, it adds a deviceServerUID. It names the stream by camera,
    /// archive handle and destination, and adds two spare int values.
    /// </summary>
    [Serializable]
    public class CM_CloseArchiveStreaming : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;
        /// <summary>
        /// This class gives no fixed meaning to addData1 or addData2. They are carried as given,
        /// and what they mean depends on the consumer.
        /// </summary>
        private int addData1;
        private int addData2;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }

        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }

        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }

        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }

        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Opens with four consecutive uint parameters (managementUID, deviceServerUID, cameraUID
        /// and archiveHandle). Passing them in the wrong order still compiles, so match the
        /// declared order exactly.
        /// </summary>
        public CM_CloseArchiveStreaming(uint managementUID, uint deviceServerUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, int addData1, int addData2)
            : base(XmlCommandID.CM_CloseArchiveStreaming)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.addData1 = addData1;
            this.addData2 = addData2;
        }
        #endregion
    }
    #endregion

    #region CM_ArchiveCommandStreaming
    /// <summary>
    /// Has the largest field set in this file. Besides the stream identity and destination, it
    /// holds a command code, playback speed, a loop flag, a position given both as file/picture
    /// indices and as a picture time, and two spare ints.
    /// </summary>
    [Serializable]
    public class CM_ArchiveCommandStreaming : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint archiveHandle;
        /// <summary>
        /// Raw int code with no validation here.
        /// </summary>
        private int archiveCommand;
        /// <summary>
        /// Stored as given. Zero, negative or NaN speeds are not rejected by this class.
        /// </summary>
        private float playSpeed;
        private bool replayLoop;
        /// <summary>
        /// Together with recordingPicIndex, this is a uint, so a negative index cannot be
        /// expressed. Any index is accepted.
        /// </summary>
        private uint recordingFileIndex;
        private uint recordingPicIndex;
        /// <summary>
        /// Wrapped like the other dates and read back through PicDateTime.
        /// </summary>
        private MessagingDateTime picDateTime;
        private int addData1;
        private int addData2;
        private string destinationIP;
        private int destinationPort;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }

        [SoapIgnore]
        public int ArchiveCommand
        {
            get { return archiveCommand; }
        }

        [SoapIgnore]
        public float PlaySpeed
        {
            get { return playSpeed; }
        }

        [SoapIgnore]
        public bool ReplayLoop
        {
            get { return replayLoop; }
        }

        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }

        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }

        [SoapIgnore]
        public DateTime PicDateTime
        {
            get { return picDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }

        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }

        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }

        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Fourteen parameters, copied into fields in declared order. Only picDateTime is
        /// transformed, by wrapping it in MessagingDateTime. The four leading uints are easy to
        /// swap at a call site.
        /// </summary>
        public CM_ArchiveCommandStreaming(uint managementUID, uint deviceServerUID, uint cameraUID, uint archiveHandle, int archiveCommand, float playSpeed, bool replayLoop, uint recordingFileIndex, uint recordingPicIndex, DateTime picDateTime, int addData1, int addData2, string destinationIP, int destinationPort)
            : base(XmlCommandID.CM_ArchiveCommandStreaming)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.archiveCommand = archiveCommand;
            this.playSpeed = playSpeed;
            this.replayLoop = replayLoop;
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.picDateTime = new MessagingDateTime(picDateTime);
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
        }
        #endregion
    }
    #endregion

    #region CM_OpenArchiveStreaming
    /// <summary>
    /// Like CM_OpenRamArchiveStreaming, but it adds a deviceServerUID and starts from a file
    /// position. It uses recType where the RAM variant has ramType, and adds a file date with file
    /// and picture indices.
    /// </summary>
    [Serializable]
    public class CM_OpenArchiveStreaming : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;
        /// <summary>
        /// As in the RAM variant, the WAN flag and rate are stored independently, with no rule
        /// linking them.
        /// </summary>
        private bool wanModeActive;
        private uint wanTransferRate;
        /// <summary>
        /// Raw int, not checked here.
        /// </summary>
        private int recType;
        /// <summary>
        /// Wrapped in MessagingDateTime at construction and unwrapped by FileDateTime.
        /// </summary>
        private MessagingDateTime fileDateTime;
        private uint recordingFileIndex;
        private uint recordingPicIndex;
        private int basePort;
        private string token;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }

        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }

        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }

        [SoapIgnore]
        public bool WanModeActive
        {
            get { return wanModeActive; }
        }

        [SoapIgnore]
        public uint WanTransferRate
        {
            get { return wanTransferRate; }
        }

        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }

        [SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
        }

        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }

        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }

        [SoapIgnore]
        public int BasePort
        {
            get { return basePort; }
        }

        [SoapIgnore]
        public string Token
        {
            get { return token; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Fourteen parameters, copied in declared order. Only fileDateTime is wrapped.
        /// </summary>
        public CM_OpenArchiveStreaming(uint managementUID, uint deviceServerUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex, int basePort, string token)
            : base(XmlCommandID.CM_OpenArchiveStreaming)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.wanModeActive = wanModeActive;
            this.wanTransferRate = wanTransferRate;
            this.recType = recType;
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.basePort = basePort;
            this.token = token;
        }
        #endregion
    }
    #endregion

    #region CM_MobileConnectionQuality
    /// <summary>
    /// Reports a connection technology code and a bandwidth value for a management id.
    /// </summary>
    [Serializable]
    public class CM_MobileConnectionQuality : XmlCommand
    {
        #region Fields
        private uint managementUID;
        /// <summary>
        /// Raw int code with no range check.
        /// </summary>
        private int mobileConnectionTechnology;
        /// <summary>
        /// An int that is stored as given. This class does not reject negative values.
        /// </summary>
        private int mobileBandwidthKBits;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public int MobileConnectionTechnology
        {
            get { return mobileConnectionTechnology; }
        }

        [SoapIgnore]
        public int MobileBandwidthKBits
        {
            get { return mobileBandwidthKBits; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Three plain copies with no conversion.
        /// </summary>
        public CM_MobileConnectionQuality(uint managementUID, int mobileConnectionTechnology, int mobileBandwidthKBits)
            :
            base(XmlCommandID.CM_MobileConnectionQuality)
        {
            this.managementUID = managementUID;
            this.mobileConnectionTechnology = mobileConnectionTechnology;
            this.mobileBandwidthKBits = mobileBandwidthKBits;
        }
        #endregion
    }
    #endregion

    #region CM_MobileDeviceRegistration
    /// <summary>
    /// Registers a mobile device by a type code, a model string and an identifier string, plus two
    /// spare ints.
    /// </summary>
    [Serializable]
    public class CM_MobileDeviceRegistration : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private int mobileDeviceType;
        private string mobileDeviceModel;
        /// <summary>
        /// Stored as given. Nothing here checks uniqueness, emptiness or format.
        /// </summary>
        private string mobileDeviceIdentifier;
        private int addData1;
        private int addData2;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public int MobileDeviceType
        {
            get { return mobileDeviceType; }
        }

        [SoapIgnore]
        public string MobileDeviceModel
        {
            get { return mobileDeviceModel; }
        }

        [SoapIgnore]
        public string MobileDeviceIdentifier
        {
            get { return mobileDeviceIdentifier; }
        }

        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }

        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Copies all six arguments without change.
        /// </summary>
        public CM_MobileDeviceRegistration(uint managementUID, int mobileDeviceType, string mobileDeviceModel, string mobileDeviceIdentifier, int addData1, int addData2)
            :
            base(XmlCommandID.CM_MobileDeviceRegistration)
        {
            this.managementUID = managementUID;
            this.mobileDeviceType = mobileDeviceType;
            this.mobileDeviceModel = mobileDeviceModel;
            this.mobileDeviceIdentifier = mobileDeviceIdentifier;
            this.addData1 = addData1;
            this.addData2 = addData2;
        }
        #endregion
    }
    #endregion

    #region CM_ConnectionRequest
    /// <summary>
    /// Has no fields, so the XmlCommandID passed to the base is the whole message.
    /// </summary>
    [Serializable]
    public class CM_ConnectionRequest : XmlCommand
    {
        #region Konstruktor\Destruktor
        /// <summary>
        /// Takes no arguments. Any extra data needed must go in a different command.
        /// </summary>
        public CM_ConnectionRequest()
            :
            base(XmlCommandID.CM_ConnectionRequest)
        {
        }
        #endregion
    }
    #endregion

    #region CM_MobileVersion
    /// <summary>
    /// Has no management id and carries only a version string. The string is kept as text and not
    /// parsed.
    /// </summary>
    [Serializable]
    public class CM_MobileVersion : XmlCommand
    {
        #region Fields
        private string mobileClientVersion;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public string MobileClientVersion
        {
            get { return mobileClientVersion; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Stores the string as given, including null.
        /// </summary>
        public CM_MobileVersion(string mobileClientVersion)
            :
            base(XmlCommandID.CM_MobileVersion)
        {
            this.mobileClientVersion = mobileClientVersion;
        }
        #endregion
    }
    #endregion

    #region CM_RequestClientSetting
    /// <summary>
    /// Names a client by management id, IP address, computer name, workstation id, Windows user
    /// name and a vClient flag. These are the same identifying fields CM_StoreClientSetting uses,
    /// minus the settings text.
    /// </summary>
    [Serializable]
    public class CM_RequestClientSetting : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private string ipAddress;
        private string computerName;
        private string workStationID;
        private string windowsUserName;
        /// <summary>
        /// Plain flag, stored as given.
        /// </summary>
        private bool vClient;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public string IPAddress
        {
            get { return ipAddress; }
        }

        [SoapIgnore]
        public string ComputerName
        {
            get { return computerName; }
        }

        [SoapIgnore]
        public string WorkStationID
        {
            get { return workStationID; }
        }

        [SoapIgnore]
        public string WindowsUserName
        {
            get { return windowsUserName; }
        }

        [SoapIgnore]
        public bool VClient
        {
            get { return vClient; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Copies six arguments unchanged. The four string parameters follow one another and are
        /// easy to swap at a call site.
        /// </summary>
        public CM_RequestClientSetting(uint managementUID, string ipAddress, string computerName, string workStationID, string windowsUserName, bool vClient)
            : base(XmlCommandID.CM_RequestClientSetting)
        {
            this.managementUID = managementUID;
            this.ipAddress = ipAddress;
            this.computerName = computerName;
            this.workStationID = workStationID;
            this.windowsUserName = windowsUserName;
            this.vClient = vClient;
        }
        #endregion
    }
    #endregion

    #region CM_RequestExternalClientSettings
    /// <summary>
    /// Holds only a management id. Unlike CM_StoreExternalClientSetting and
    /// CM_ClearExternalClientSetting, it names no IP address, computer or workstation.
    /// </summary>
    [Serializable]
    public class CM_RequestExternalClientSettings : XmlCommand
    {
        #region Fields
        private uint managementUID;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Single plain copy.
        /// </summary>
        public CM_RequestExternalClientSettings(uint managementUID)
            : base(XmlCommandID.CM_RequestExternalClientSettings)
        {
            this.managementUID = managementUID;
        }
        #endregion
    }
    #endregion

    #region CM_StoreClientSetting
    /// <summary>
    /// Uses the same identifying fields as CM_RequestClientSetting and adds the settings text. The
    /// text is held as a byte array rather than a string.
    /// </summary>
    [Serializable]
    public class CM_StoreClientSetting : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private string ipAddress;
        private string computerName;
        private string workStationID;
        private string windowsUserName;
        private bool vClient;
        /// <summary>
        /// Holds the output of Compression.StringToArray. The string form exists only through the
        /// SettingXML property.
        /// </summary>
        private byte[] settingXML;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public string IPAddress
        {
            get { return ipAddress; }
        }

        [SoapIgnore]
        public string ComputerName
        {
            get { return computerName; }
        }

        [SoapIgnore]
        public string WorkStationID
        {
            get { return workStationID; }
        }

        [SoapIgnore]
        public string WindowsUserName
        {
            get { return windowsUserName; }
        }

        [SoapIgnore]
        public bool VClient
        {
            get { return vClient; }
        }

        [SoapIgnore]
        public string SettingXML
        {
            // Calls Compression.ArrayToString on every read, so each access redoes the conversion.
            // Read it once into a local when it is needed more than once.
            get { return Compression.ArrayToString(settingXML); }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// The conversion to the byte array happens here, once per command. What happens for a null
        /// or empty settingXML depends on Compression.StringToArray.
        /// </summary>
        public CM_StoreClientSetting(uint managementUID, string ipAddress, string computerName, string workStationID, string windowsUserName, bool vClient, string settingXML)
            : base(XmlCommandID.CM_StoreClientSetting)
        {
            this.managementUID = managementUID;
            this.ipAddress = ipAddress;
            this.computerName = computerName;
            this.workStationID = workStationID;
            this.windowsUserName = windowsUserName;
            this.vClient = vClient;

            // Store Compressed
            this.settingXML = Compression.StringToArray(settingXML);
        }
        #endregion
    }
    #endregion


    #region CM_StoreExternalClientSetting
    /// <summary>
    /// Like CM_StoreClientSetting but without windowsUserName and vClient. The client is named only
    /// by management id, IP address, computer name and workstation id.
    /// </summary>
    [Serializable]
    public class CM_StoreExternalClientSetting : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private string ipAddress;
        private string computerName;
        private string workStationID;
        /// <summary>
        /// Byte array from Compression.StringToArray. It is read back through SettingXML.
        /// </summary>
        private byte[] settingXML;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public string IPAddress
        {
            get { return ipAddress; }
        }

        [SoapIgnore]
        public string ComputerName
        {
            get { return computerName; }
        }

        [SoapIgnore]
        public string WorkStationID
        {
            get { return workStationID; }
        }

        [SoapIgnore]
        public string SettingXML
        {
            // Converted again on every access, as in CM_StoreClientSetting.
            get { return Compression.ArrayToString(settingXML); }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// The settings string is converted once in this constructor. The other four arguments are
        /// stored unchanged.
        /// </summary>
        public CM_StoreExternalClientSetting(uint managementUID, string ipAddress, string computerName, string workStationID, string settingXML)
            : base(XmlCommandID.CM_StoreExternalClientSetting)
        {
            this.managementUID = managementUID;
            this.ipAddress = ipAddress;
            this.computerName = computerName;
            this.workStationID = workStationID;

            // Store Compressed
            this.settingXML = Compression.StringToArray(settingXML);
        }
        #endregion
    }
    #endregion

    #region CM_ClearExternalClientSetting
    /// <summary>
    /// Uses the same identifying fields as CM_StoreExternalClientSetting but carries no settings
    /// text. The command id alone marks the setting for clearing.
    /// </summary>
    [Serializable]
    public class CM_ClearExternalClientSetting : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private string ipAddress;
        private string computerName;
        private string workStationID;
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public string IPAddress
        {
            get { return ipAddress; }
        }

        [SoapIgnore]
        public string ComputerName
        {
            get { return computerName; }
        }

        [SoapIgnore]
        public string WorkStationID
        {
            get { return workStationID; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Copies four arguments with no checks.
        /// </summary>
        public CM_ClearExternalClientSetting(uint managementUID, string ipAddress, string computerName, string workStationID)
            : base(XmlCommandID.CM_ClearExternalClientSetting)
        {
            this.managementUID = managementUID;
            this.ipAddress = ipAddress;
            this.computerName = computerName;
            this.workStationID = workStationID;

        }
        #endregion
    }
    #endregion

    #region CM_RequestAlertRecord
    /// <summary>
    /// Asks for alert records in a time window. The filters are device type, device id, alert type
    /// and record status, and maxAlertEntry caps the count.
    /// </summary>
    [Serializable]
    public class CM_RequestAlertRecord : XmlCommand
    {
        #region Fields
        private uint managementUID;
        /// <summary>
        /// This date and toDateTime are wrapped in MessagingDateTime. Their order is not checked.
        /// </summary>
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;

        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;
        /// <summary>
        /// Raw int filter code, not validated here.
        /// </summary>
        private int recStatus;
        private int maxAlertEntry; // 0 : not limited, otherwise the maximum count of alert entries being sent from the event server
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return fromDateTime.DateTime; }
        }

        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return toDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }

        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }

        [SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        [SoapIgnore]
        public int RecStatus
        {
            get { return recStatus; }
        }

        [SoapIgnore]
        public int MaxAlertEntry
        {
            get { return maxAlertEntry; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// alertType, recStatus and maxAlertEntry are consecutive ints and easy to swap at a call
        /// site. A swapped maxAlertEntry of 0 would lift the cap entirely.
        /// </summary>
        public CM_RequestAlertRecord(uint managementUID, DateTime fromDateTime, DateTime toDateTime, int alertDeviceType, uint alertDeviceUID, int alertType, int recStatus, int maxAlertEntry)
            :
            base(XmlCommandID.CM_RequestAlertRecord)
        {
            this.managementUID = managementUID;
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);

            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
            this.recStatus = recStatus;
            this.maxAlertEntry = maxAlertEntry;
        }
        #endregion
    }
    #endregion

    #region CM_RequestAllAlertRecord
    /// <summary>
    /// Its fields, properties and constructor signature match CM_RequestAlertRecord, and only the
    /// XmlCommandID differs. Keep the two in step when changing either one.
    /// </summary>
    [Serializable]
    public class CM_RequestAllAlertRecord : XmlCommand
    {
        #region Fields
        private uint managementUID;
        private MessagingDateTime fromDateTime;
        /// <summary>
        /// Wrapped in MessagingDateTime like the other dates, and not checked against fromDateTime.
        /// </summary>
        private MessagingDateTime toDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;
        private int recStatus;
        private int maxAlertEntry; // 0 : not limited, otherwise the maximum count of alert entries being sent from the event server
        #endregion

        #region Public Methoden
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public DateTime FromDateTime
        {
            get { return fromDateTime.DateTime; }
        }

        [SoapIgnore]
        public DateTime ToDateTime
        {
            get { return toDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }

        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }

        [SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        [SoapIgnore]
        public int RecStatus
        {
            get { return recStatus; }
        }

        [SoapIgnore]
        public int MaxAlertEntry
        {
            get { return maxAlertEntry; }
        }
        #endregion

        #region Konstruktor\Destruktor
        /// <summary>
        /// Same argument handling as the CM_RequestAlertRecord constructor. The two date wraps are
        /// followed by five plain copies.
        /// </summary>
        public CM_RequestAllAlertRecord(uint managementUID, DateTime fromDateTime, DateTime toDateTime, int alertDeviceType, uint alertDeviceUID, int alertType, int recStatus, int maxAlertEntry)
            :
            base(XmlCommandID.CM_RequestAllAlertRecord)
        {
            this.managementUID = managementUID;
            this.fromDateTime = new MessagingDateTime(fromDateTime);
            this.toDateTime = new MessagingDateTime(toDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
            this.recStatus = recStatus;
            this.maxAlertEntry = maxAlertEntry;
        }
        #endregion
    }
    #endregion
}
