/*
 * Defines the largest group of XmlCommand messages. The groups are error and info reports with
 * four spare integers and a string, timestamped text, archive open and error results,
 * camera-to-monitor pairs, license and live JPEG replies, output status, and commands that open,
 * steer and close streams toward a destination IP and port. Every class follows one pattern: the
 * constructor passes a fixed XmlCommandID to the base, copies each argument into a private field
 * without validation, and read-only [SoapIgnore] getters return those fields. Timestamps are
 * wrapped in MessagingDateTime on the way in and unwrapped on each read.
 */
using GARVAREN.VM.CommonEnums;
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  /// <summary>
  /// For runtime serialization of a [Serializable] type, the private fields below form the state,
  /// not the getters.
  /// </summary>
  [Serializable]
  public class ME_MessageError : XmlCommand
  {
    #region Members
    /// <summary>
    /// Holds the wrapped timestamp; ErrorDateTime unwraps it on each read.
    /// </summary>
    private MessagingDateTime errorDateTime;
    private Int32 clientErrorType;
    /// <summary>
    /// The meaning of the four Int32 slots and addString is not defined in this class, and nothing
    /// checks them. Unused slots still carry whatever value was passed, such as 0.
    /// </summary>
    private Int32 addData1;
    private Int32 addData2;
    private Int32 addData3;
    private Int32 addData4;
    private String addString;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public DateTime ErrorDateTime
    {
      // Returns a DateTime taken from the wrapper each time; callers never get the
      // MessagingDateTime itself.
      get { return errorDateTime.DateTime; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientErrorType
    {
      get { return clientErrorType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData1
    {
      get { return addData1; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData2
    {
      get { return addData2; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData3
    {
      get { return addData3; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData4
    {
      get { return addData4; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String AddString
    {
      get { return addString; }
    }
    #endregion  
  
    #region Constructors
    /// <remarks/>
    public ME_MessageError(DateTime errorDateTime, Int32 clientErrorType, Int32 addData1,  Int32 addData2,  Int32 addData3,  Int32 addData4,
                           String addString)
      : base(XmlCommandID.ME_MessageError)
    {
      // Wrapping happens here in the constructor, so no bare DateTime is ever held in a field.
      this.errorDateTime = new MessagingDateTime(errorDateTime);
      this.clientErrorType = clientErrorType;
      this.addData1 = addData1;
      this.addData2 = addData2;
      this.addData3 = addData3;
      this.addData4 = addData4;
      this.addString = addString;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_MessageInfo : XmlCommand
  {
    #region Members
    /// <summary>
    /// Same layout as ME_MessageError with an info type in place of the error type, so code
    /// handling one can mirror the other.
    /// </summary>
    private MessagingDateTime infoDateTime;
    private Int32 clientInfoType;
    private Int32 addData1;
    private Int32 addData2;
    private Int32 addData3;
    private Int32 addData4;
    /// <summary>
    /// Stored as given; a null string stays null, and AddString then returns null.
    /// </summary>
    private String addString;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public DateTime InfoDateTime
    {
      // Unwraps infoDateTime the same way ErrorDateTime does in ME_MessageError.
      get { return infoDateTime.DateTime; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientInfoType
    {
      get { return clientInfoType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData1
    {
      get { return addData1; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData2
    {
      get { return addData2; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData3
    {
      get { return addData3; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AddData4
    {
      get { return addData4; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String AddString
    {
      get { return addString; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_MessageInfo(DateTime infoDateTime, Int32 clientInfoType, Int32 addData1,  Int32 addData2,  Int32 addData3,  Int32 addData4,
                          String addString)
      : base(XmlCommandID.ME_MessageInfo)
    {
      this.infoDateTime = new MessagingDateTime(infoDateTime);
      this.clientInfoType = clientInfoType;
      this.addData1 = addData1;
      this.addData2 = addData2;
      this.addData3 = addData3;
      this.addData4 = addData4;
      this.addString = addString;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_MessageString : XmlCommand
  {
    #region Members
    /// <summary>
    /// Wrapped timestamp for the message; MessageDateTime unwraps it.
    /// </summary>
    private MessagingDateTime messageDateTime;
    /// <summary>
    /// Free text stored unchanged, with no length limit applied here.
    /// </summary>
    private String messageString;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public DateTime MessageDateTime
    {
      get { return messageDateTime.DateTime; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String MessageString
    {
      get { return messageString; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_MessageString(DateTime messageDateTime, String messageString)
      : base(XmlCommandID.ME_MessageString)
    {
      // The timestamp is wrapped before the text is stored. The two assignments are independent,
      // so their order does not matter.
      this.messageDateTime = new MessagingDateTime(messageDateTime);
      this.messageString = messageString;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_ArchiveOpened : XmlCommand
  {
    #region Members
    /// <summary>
    /// UInt32 identifiers. archiveHandle has the same type as the handle in the archive streaming
    /// commands below, so a handle from this message can be passed to them unchanged.
    /// </summary>
    private UInt32 cameraUID;
    private UInt32 archiveHandle;
    /// <summary>
    /// A plain Int32 code with no range check. videoWidth and videoHeight are unsigned, so negative
    /// sizes cannot be represented.
    /// </summary>
    private Int32 videoType;
    private UInt32 videoWidth;
    private UInt32 videoHeight;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 ArchiveHandle
    {
      get { return archiveHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 VideoType
    {
      get { return videoType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 VideoWidth
    {
      get { return videoWidth; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 VideoHeight
    {
      get { return videoHeight; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_ArchiveOpened(UInt32 cameraUID, UInt32 archiveHandle, Int32 videoType, UInt32 videoWidth,
                            UInt32 videoHeight)
      : base(XmlCommandID.ME_ArchiveOpened)
    {
      // All five values are copied as given; a width or height of 0 is stored like any other
      // value.
      this.cameraUID = cameraUID;
      this.archiveHandle = archiveHandle;
      this.videoType = videoType;
      this.videoWidth = videoWidth;
      this.videoHeight = videoHeight;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_ArchiveError : XmlCommand
  {
    #region Members
    /// <summary>
    /// Same UInt32 types as the camera and handle fields of ME_ArchiveOpened.
    /// </summary>
    private UInt32 cameraUID;
    private UInt32 archiveHandle;
    /// <summary>
    /// A signed error code stored as given; no mapping to an enum is done here.
    /// </summary>
    private Int32 archiveError;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 ArchiveHandle
    {
      get { return archiveHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ArchiveError
    {
      get { return archiveError; }
    }
    #endregion
 
    #region Constructors
    /// <remarks/>
    public ME_ArchiveError(UInt32 cameraUID, UInt32 archiveHandle, Int32 archiveError)
      : base(XmlCommandID.ME_ArchiveError)
    {
      this.cameraUID = cameraUID;
      this.archiveHandle = archiveHandle;
      this.archiveError = archiveError;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_CamMon : XmlCommand
  {
    #region Members
    /// <summary>
    /// Two unsigned identifiers plus a signed displayType code, all stored by the constructor
    /// without checks.
    /// </summary>
    private UInt32 cameraUID;
    private UInt32 monitorUID;
    private Int32 displayType;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 MonitorUID
    {
      get { return monitorUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 DisplayType
    {
      get { return displayType; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_CamMon(UInt32 cameraUID, UInt32 monitorUID, Int32 displayType)
      : base(XmlCommandID.ME_CamMon)
    {
      // Stored without checking that the camera and monitor identifiers are nonzero or distinct.
      this.cameraUID = cameraUID;
      this.monitorUID = monitorUID;
      this.displayType = displayType;
    }
    #endregion
  }
  /// <summary>
  /// [Serializable] as on the other commands. Unlike the others in this file, this class types one
  /// field with the LicenseClientType enum from GARVAREN.VM.CommonEnums instead of a raw Int32.
  /// </summary>
  [Serializable]
  public class ME_ReplyClientLicense : XmlCommand
  {
    #region Members
    private Int32 javaClientIdent;
    /// <summary>
    /// Because the field is enum-typed, any integer cast to LicenseClientType can still be stored;
    /// the constructor does not check that it names a defined member.
    /// </summary>
    private LicenseClientType licenseClientType;
    /// <summary>
    /// A signed Int32 stored as given; zero or negative values are not rejected.
    /// </summary>
    private Int32 licenseOverall;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 JavaClientIdent
    {
      get { return javaClientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public LicenseClientType LicenseClientType
    {
      get { return licenseClientType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 LicenseOverall
    {
      get { return licenseOverall; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_ReplyClientLicense(Int32 javaClientIdent, LicenseClientType licenseClientType, Int32 licenseOverall)
      : base(XmlCommandID.ME_ReplyClientLicense)
    {
      // All three values are stored as passed; licenseClientType is kept as the enum value, not
      // converted to an integer.
      this.javaClientIdent = javaClientIdent;
      this.licenseClientType = licenseClientType;
      this.licenseOverall = licenseOverall;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_ReplyLiveJpegPicture : XmlCommand
  {
    #region Members
    private UInt32 cameraUID;
    /// <summary>
    /// The flag is stored alongside the two resolution values, and the constructor keeps those
    /// values whatever the flag says, so readers decide whether the sizes apply.
    /// </summary>
    private Boolean specifiedResolution;
    /// <summary>
    /// Signed Int32 sizes, unlike the UInt32 video sizes in ME_ArchiveOpened, so negative values
    /// can be stored.
    /// </summary>
    private Int32 resolutionHorizontal;
    private Int32 resolutionVertical;
    /// <summary>
    /// The array is kept by reference, so later changes through the caller's reference affect this
    /// message.
    /// </summary>
    private Byte[] jpegImage;
  
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean SpecifiedResolution
    {
      get { return specifiedResolution; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ResolutionHorizontal
    {
      get { return resolutionHorizontal; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ResolutionVertical
    {
      get { return resolutionVertical; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Byte[] JPEGImage
    {
      // Returns the stored array itself, not a copy, so a reader can change the bytes this message
      // holds.
      get { return jpegImage; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_ReplyLiveJpegPicture(UInt32 cameraUID, Boolean specifiedResolution, Int32 resolutionHorizontal,
                                   Int32 resolutionVertical, Byte[] jpegImage)
      : base(XmlCommandID.ME_ReplyLiveJpegPicture)
    {
      this.cameraUID = cameraUID;
      this.specifiedResolution = specifiedResolution;
      this.resolutionHorizontal = resolutionHorizontal;
      this.resolutionVertical = resolutionVertical;
      this.jpegImage = jpegImage;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_StatusOutput : XmlCommand
  {
    #region Members
    /// <summary>
    /// Same name and Int32 type as javaClientIdent in ME_ReplyClientLicense.
    /// </summary>
    private Int32 javaClientIdent;
    private UInt32 outputUID;
    /// <summary>
    /// A UInt32 state value with no range check; any unsigned value is accepted.
    /// </summary>
    private UInt32 outputState;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 JavaClientIdent
    {
      get { return javaClientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 OutputUID
    {
      get { return outputUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 OutputState
    {
      get { return outputState; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_StatusOutput(Int32 javaClientIdent, UInt32 outputUID, UInt32 outputState)
      : base(XmlCommandID.ME_StatusOutput)
    {
      this.javaClientIdent = javaClientIdent;
      this.outputUID = outputUID;
      this.outputState = outputState;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_StreamingCommand : XmlCommand
  {
    #region Members
    /// <summary>
    /// Client and camera identifiers, as in the other streaming commands; clientIdent is Int32
    /// while cameraUID is UInt32.
    /// </summary>
    private Int32 clientIdent;
    private UInt32 cameraUID;
    /// <summary>
    /// A signed command code stored raw; nothing in this class maps it to named actions.
    /// </summary>
    private Int32 streamingCommand;
    /// <summary>
    /// The destination is kept as a string and is not parsed or validated as an address here.
    /// destinationPort is a plain Int32, so values outside 0 to 65535 are not rejected.
    /// </summary>
    private String destinationIP;
    private Int32 destinationPort;
    private Int32 transferRate;
    private Boolean privacyProtection;
    /// <summary>
    /// A signed Int32 handle, while the archive commands use a UInt32 archiveHandle, so values do
    /// not convert between them without an explicit cast.
    /// </summary>
    private Int32 videoHandle;
    /// <summary>
    /// The token string is passed through unchanged; null or empty is stored as given.
    /// </summary>
    private String token;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientIdent
    {
      get { return clientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 StreamingCommand
    {
      get { return streamingCommand; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String DestinationIP
    {
      get { return destinationIP; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 DestinationPort
    {
      get { return destinationPort; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 TransferRate
    {
      get { return transferRate; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean PrivacyProtection
    {
      get { return privacyProtection; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 VideoHandle
    {
      get { return videoHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String Token
    {
      // Returns the stored token unchanged; nothing here transforms it.
      get { return token; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_StreamingCommand(Int32 clientIdent, UInt32 cameraUID, Int32 streamingCommand, String destinationIP,
                               Int32 destinationPort, Int32 transferRate, Boolean privacyProtection, Int32 videoHandle,
                               String token)
      : base(XmlCommandID.ME_StreamingCommand)
    {
      // Each argument goes to the field of the same name, and none is checked, so a zero
      // cameraUID, an empty IP or port 0 are all kept.
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.streamingCommand = streamingCommand;
      this.destinationIP = destinationIP;
      this.destinationPort = destinationPort;
      this.transferRate = transferRate;
      this.privacyProtection = privacyProtection;
      this.videoHandle = videoHandle;
      this.token = token;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_OpenRamArchiveStreaming : XmlCommand
  {
    #region Members
    private Int32 clientIdent;
    private UInt32 cameraUID;
    /// <summary>
    /// Same UInt32 handle type as archiveHandle in ME_ArchiveOpened.
    /// </summary>
    private UInt32 archiveHandle;
    private String destinationIP;
    private Int32 destinationPort;
    /// <summary>
    /// The WAN flag and rate are stored independently; the rate is kept even when the flag is
    /// false.
    /// </summary>
    private Boolean wanModeActive;
    private UInt32 wanTransferRate;
    private Boolean privacyProtection;
    /// <summary>
    /// A signed code stored raw; the class does not interpret it.
    /// </summary>
    private Int32 ramType;
    /// <summary>
    /// Stored next to destinationPort as a separate Int32; nothing here relates the two values.
    /// </summary>
    private Int32 basePort;
    private String token;
  
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientIdent
    {
      get { return clientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 ArchiveHandle
    {
      get { return archiveHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String DestinationIP
    {
      get { return destinationIP; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 DestinationPort
    {
      get { return destinationPort; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean WanModeActive
    {
      get { return wanModeActive; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 WanTransferRate
    {
      get { return wanTransferRate; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean PrivacyProtection
    {
      get { return privacyProtection; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 RamType {
      get { return ramType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 BasePort
    {
      get { return basePort; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String Token
    {
      get { return token; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_OpenRamArchiveStreaming(Int32 clientIdent, UInt32 cameraUID, UInt32 archiveHandle, String destinationIP,
                                Int32 destinationPort, Boolean wanModeActive, UInt32 wanTransferRate,
                                Boolean privacyProtection, Int32 ramType, Int32 basePort, String token)
      : base(XmlCommandID.ME_OpenRamArchiveStreaming)
    {
      // The eleven arguments map onto fields in declaration order. destinationPort and basePort
      // are both Int32, so swapping them at a call site still compiles.
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.archiveHandle = archiveHandle;
      // The IP string is stored unparsed; an empty or malformed address is kept as given.
      this.destinationIP = destinationIP;
      this.destinationPort = destinationPort;
      this.wanModeActive = wanModeActive;
      this.wanTransferRate = wanTransferRate;
      this.privacyProtection = privacyProtection;
      this.ramType = ramType;
      this.basePort = basePort;
      this.token = token;
    } 
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_CloseArchiveStreaming : XmlCommand
  {
    #region Members
    /// <summary>
    /// Carries only client, camera, handle, destination IP and port, with no token, WAN or privacy
    /// fields.
    /// </summary>
    private Int32 clientIdent;
    private UInt32 cameraUID;
    private UInt32 archiveHandle;
    private String destinationIP;
    private Int32 destinationPort;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientIdent
    { 
      get { return clientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    { 
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 ArchiveHandle
    {
      get { return archiveHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String DestinationIP
    {
      get { return destinationIP; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 DestinationPort
    {
      get { return destinationPort; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_CloseArchiveStreaming(Int32 clientIdent, UInt32 cameraUID, UInt32 archiveHandle, String destinationIP,
                                    Int32 destinationPort)
      : base(XmlCommandID.ME_CloseArchiveStreaming)
    {
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.archiveHandle = archiveHandle;
      this.destinationIP = destinationIP;
      this.destinationPort = destinationPort;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_ArchiveCommandStreaming : XmlCommand
  {
    #region Members
    private Int32 clientIdent;
    private UInt32 cameraUID;
    private UInt32 archiveHandle;
    /// <summary>
    /// A signed command code stored raw. playSpeed is a Single, so fractional values such as 0.5
    /// fit, and NaN or negative values are not rejected.
    /// </summary>
    private Int32 archiveCommand;
    private Single playSpeed;
    private Boolean replayLoop;
    /// <summary>
    /// The two unsigned indexes and picDateTime are stored independently; nothing checks that they
    /// agree with each other.
    /// </summary>
    private UInt32 recordingFileIndex;
    private UInt32 recordingPicIndex;
    private MessagingDateTime picDateTime;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientIdent
    {
      get { return clientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 ArchiveHandle
    {
      get { return archiveHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ArchiveCommand
    {
      get { return archiveCommand; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Single PlaySpeed
    {
      // Returned as stored, including any NaN, infinity or negative value the sender passed.
      get { return playSpeed; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean ReplayLoop
    {
      get { return replayLoop; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 RecordingFileIndex
    {
      get { return recordingFileIndex; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 RecordingPicIndex
    {
      get { return recordingPicIndex; }
    }
    /// <remarks/>
    [SoapIgnore]
    public DateTime PicDateTime
    {
      get { return picDateTime.DateTime;}
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_ArchiveCommandStreaming(Int32 clientIdent, UInt32 cameraUID, UInt32 archiveHandle,
                                      Int32 archiveCommand, Single playSpeed, Boolean replayLoop,
                                      UInt32 recordingFileIndex, UInt32 recordingPicIndex, DateTime picDateTime)
      : base(XmlCommandID.ME_ArchiveCommandStreaming)
    {
      // playSpeed is stored as the Single passed in, with no clamping or rounding.
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.archiveHandle = archiveHandle;
      this.archiveCommand = archiveCommand;
      this.playSpeed = playSpeed;
      this.replayLoop = replayLoop;
      this.recordingFileIndex = recordingFileIndex;
      this.recordingPicIndex = recordingPicIndex;
      // The only wrapped timestamp in this command; PicDateTime unwraps it on each read.
      this.picDateTime = new MessagingDateTime(picDateTime);
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class ME_OpenArchiveStreaming : XmlCommand
  {
    #region Members
    /// <summary>
    /// Holds every field of ME_OpenRamArchiveStreaming, with recType in place of ramType, plus
    /// fileDateTime and the two recording indexes.
    /// </summary>
    private Int32 clientIdent;
    private UInt32 cameraUID;
    private UInt32 archiveHandle;
    private String destinationIP;
    private Int32 destinationPort;
    private Boolean wanModeActive;
    private UInt32 wanTransferRate;
    private Boolean privacyProtection;
    private Int32 recType;
    /// <summary>
    /// Wrapped in MessagingDateTime by the constructor and unwrapped by FileDateTime.
    /// </summary>
    private MessagingDateTime fileDateTime;
    private UInt32 recordingFileIndex;
    private UInt32 recordingPicIndex;
    /// <summary>
    /// Same name and Int32 type as basePort in ME_OpenRamArchiveStreaming.
    /// </summary>
    private Int32 basePort;
    private String token;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 ClientIdent
    {
      get { return clientIdent; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 CameraUID
    {
      get { return cameraUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 ArchiveHandle
    {
      get { return archiveHandle; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String DestinationIP
    {
      get { return destinationIP; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 DestinationPort
    {
      get { return destinationPort; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean WanModeActive
    {
      get { return wanModeActive; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 WanTransferRate
    {
      get { return wanTransferRate; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean PrivacyProtection
    {
      get { return privacyProtection; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 RecType {
      // A signed code stored raw, like ramType in the RAM variant.
      get { return recType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public DateTime FileDateTime
    {
      get { return fileDateTime.DateTime;}
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 RecordingFileIndex
    {
      get { return recordingFileIndex;}
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 RecordingPicIndex
    {
      get { return recordingPicIndex;}
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 BasePort
    {
      get { return basePort; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String Token
    {
      get { return token; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public ME_OpenArchiveStreaming(Int32 clientIdent, UInt32 cameraUID, UInt32 archiveHandle, String destinationIP,
                                   Int32 destinationPort, Boolean wanModeActive, UInt32 wanTransferRate,
                                   Boolean privacyProtection, Int32 recType, DateTime fileDateTime, UInt32 recordingFileIndex, UInt32 recordingPicIndex,
                                   Int32 basePort, String token)
      : base(XmlCommandID.ME_OpenArchiveStreaming)
    {
      // The fourteen arguments map one-to-one onto fields. Adjacent UInt32 pairs, such as
      // cameraUID and archiveHandle or the two recording indexes, compile even when swapped, so
      // call sites must follow this order.
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.archiveHandle = archiveHandle;
      this.destinationIP = destinationIP;
      this.destinationPort = destinationPort;
      this.wanModeActive = wanModeActive;
      this.wanTransferRate = wanTransferRate;
      this.privacyProtection = privacyProtection;
      this.recType = recType;
      // Only this assignment transforms its argument; every other field is a direct copy.
      this.fileDateTime = new MessagingDateTime(fileDateTime);
      this.recordingFileIndex = recordingFileIndex;
      this.recordingPicIndex = recordingPicIndex;
      this.basePort = basePort;
      this.token = token;
    } 
    #endregion
  }
}
