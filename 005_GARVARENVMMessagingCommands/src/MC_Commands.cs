/*
 * Defines further XmlCommand messages that carry timestamps, mode flags, alert keys, device
 * identifiers, image bytes with an SVG overlay, and a per-camera activity flag. Each constructor
 * passes its XmlCommandID to the base and copies its arguments into private fields that only
 * getters expose. Dates are never stored as a raw DateTime: constructors wrap them in a new
 * MessagingDateTime and getters unwrap them through its DateTime property. Byte arrays and strings
 * are kept by reference.
 */
using GARVAREN.VM.CommonEnums;
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable]
  public class MA_NewTime : XmlCommand
  {
    #region Members
    /// <summary>
    /// Wrapped form of the time passed to the constructor; ActualDateTime unwraps it on each read.
    /// </summary>
    private MessagingDateTime actualDateTime;
    private Boolean dayMode;
    private Boolean xDay;
    /// <summary>
    /// A plain Int32 with no range check in this class; its meaning is left to whoever builds and
    /// reads the message.
    /// </summary>
    private Int32 programAction;
    private Boolean snowPossible;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public DateTime ActualDateTime
    {
      get { return actualDateTime.DateTime; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean DayMode
    {
      get { return dayMode; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean XDay
    {
      get { return xDay; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ProgramAction
    {
      get { return programAction; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean SnowPossible
    {
      get { return snowPossible; }
    }
    #endregion
  
    public MA_NewTime(DateTime actualDateTime, Boolean dayMode, Boolean xDay, Int32 programAction, Boolean snowPossible)
      : base(XmlCommandID.MA_NewTime)
    {
      // A fresh MessagingDateTime is built for each message, so two commands never share one
      // wrapper.
      this.actualDateTime = new MessagingDateTime(actualDateTime);
      this.dayMode = dayMode;
      this.xDay = xDay;
      this.programAction = programAction;
      this.snowPossible = snowPossible;
    }
  }
  /// <remarks/>
  [Serializable]
  public class MA_NewConfiguration : XmlCommand
  {
    #region Members
    private Boolean disconnect;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Boolean Disconnect
    {
      get { return disconnect; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_NewConfiguration(Boolean disconnect)
      : base(XmlCommandID.MA_NewConfiguration)
    {
      // Only this flag is carried; the class holds no configuration data itself.
      this.disconnect = disconnect;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_InsertAlert : XmlCommand
  {
    #region Members
    /// <summary>
    /// An Int64 key. MA_ClearAlert has a field with the same name and type, and nothing here checks
    /// that values match or are unique.
    /// </summary>
    private Int64 alertKey;
    private MessagingDateTime alertDateTime;
    private Int32 alertDeviceType;
    private UInt32 alertDeviceUID;
    private Int32 cameraFunctionModule;
    private Int32 objectClassification;
    private Int32 alertType;
    /// <summary>
    /// This flag is stored separately from jpegImage, and the constructor does not check that a
    /// true flag comes with a non-null array, or the reverse.
    /// </summary>
    private Boolean jpegUsed;
    /// <summary>
    /// The caller's array is stored by reference, not copied, so later changes to it show through
    /// JPEGImage.
    /// </summary>
    private Byte[] jpegImage;
    /// <summary>
    /// SVG markup is kept as text and stored unchanged; nothing checks it, so null is kept too.
    /// </summary>
    private String svgOverlay;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int64 AlertKey
    {
      get { return alertKey; }
    }
    /// <remarks/>
    [SoapIgnore]
    public DateTime AlertDateTime
    {
      get { return alertDateTime.DateTime; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AlertDeviceType
    {
      get { return alertDeviceType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 AlertDeviceUID
    {
      get { return alertDeviceUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 CameraFunctionModule {
      get { return cameraFunctionModule; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ObjectClassification
    {
      get { return objectClassification; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AlertType
    {
      get { return alertType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Boolean JPEGUsed
    {
      get { return jpegUsed; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Byte[] JPEGImage
    {
      get { return jpegImage; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String SVGOverlay
    {
      get { return svgOverlay; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_InsertAlert(Int64 alertKey, DateTime alertDateTime, Int32 alertDeviceType,UInt32 alertDeviceUID, Int32 cameraFunctionModule, Int32 objectClassification,
                          Int32 alertType, Int32 listIndex, Boolean jpegUsed, Byte[] jpegImage, String svgOverlay)
      : base(XmlCommandID.MA_InsertAlert)
    {
      this.alertKey = alertKey;
      // The alert time is wrapped the same way as in MA_NewTime, so AlertDateTime returns it
      // through MessagingDateTime.DateTime.
      this.alertDateTime = new MessagingDateTime(alertDateTime);
      this.alertDeviceType = alertDeviceType;
      this.alertDeviceUID = alertDeviceUID;
      this.cameraFunctionModule = cameraFunctionModule;
      this.objectClassification = objectClassification;
      this.alertType = alertType;
      this.jpegUsed = jpegUsed;
      this.jpegImage = jpegImage;
      this.svgOverlay = svgOverlay;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_ClearAlert : XmlCommand
  {
    #region Members
    /// <summary>
    /// Same name and Int64 type as the key in MA_InsertAlert; this class has no image, overlay or
    /// classification fields.
    /// </summary>
    private Int64 alertKey;
    private MessagingDateTime alertDateTime;
    private Int32 alertDeviceType;
    private UInt32 alertDeviceUID;
    private Int32 alertType;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int64 AlertKey
    {
      get { return alertKey; }
    }
    /// <remarks/>
    [SoapIgnore]
    public DateTime AlertDateTime
    {
      get { return alertDateTime.DateTime; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AlertDeviceType
    {
      get { return alertDeviceType; }
    }
    /// <remarks/>
    [SoapIgnore]
    public UInt32 AlertDeviceUID
    {
      get { return alertDeviceUID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 AlertType
    {
      get { return alertType; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_ClearAlert(Int64 alertKey, DateTime alertDateTime, Int32 alertDeviceType,UInt32 alertDeviceUID,
                         Int32 alertType)
      : base(XmlCommandID.MA_ClearAlert)
    {
      this.alertKey = alertKey;
      this.alertDateTime = new MessagingDateTime(alertDateTime);
      this.alertDeviceType = alertDeviceType;
      this.alertDeviceUID = alertDeviceUID;
      this.alertType = alertType;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_ActivityStatus : XmlCommand
  {
    #region Members
    /// <summary>
    /// A UInt32 device identifier, the same type used for alertDeviceUID in the alert commands.
    /// </summary>
    private UInt32 cameraUID;
    private Boolean activity;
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
    public Boolean Activity
    {
      get { return activity; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_ActivityStatus(UInt32 cameraUID, Boolean activity)
      : base(XmlCommandID.MA_ActivityStatus)
    {
      this.cameraUID = cameraUID;
      this.activity = activity;
    }
    #endregion
  }
}
