/*
 * Defines reply messages on XmlCommand. Each constructor passes a fixed XmlCommandID to the base
 * and stores its arguments in private fields, which getters read back. MA_XMLConfiguration is the
 * one class that transforms data: it keeps its XML text as the byte array produced by
 * Compression.StringToArray and rebuilds the string with Compression.ArrayToString whenever
 * XMLConfig is read. The two watchdog classes carry no fields at all.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable]
  public class MA_ReplySalt : XmlCommand
  {
    #region Members
    private String salt;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public String Salt
    {
      get { return salt; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_ReplySalt(String salt)
      : base(XmlCommandID.MA_ReplySalt)
    {
      this.salt = salt;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_UserAccepted : XmlCommand
  {
    #region Members
    private Int32 analyticsIdent;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 AnalyticsIdent
    {
      get { return analyticsIdent; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_UserAccepted(Int32 analyticsIdent) 
      : base(XmlCommandID.MA_UserAccepted)
    {
      this.analyticsIdent = analyticsIdent;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_UserRefused : XmlCommand
  {
    #region Members
    private Int32 refuseReason;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 RefuseReason
    {
      get { return refuseReason; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_UserRefused(Int32 refuseReason)
      : base(XmlCommandID.MA_UserRefused)
    {
      this.refuseReason = refuseReason;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_XMLConfiguration : XmlCommand
  {
    #region Members
    private Int32 controllID;
    private Int32 controllInstance;
    /// <summary>
    /// Held as bytes rather than text. The constructor fills it from the string argument and the
    /// XMLConfig getter converts it back, so both directions must use the matching Compression
    /// pair.
    /// </summary>
    private Byte[] xmlConfig;
    private Int32 versionConfig;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public Int32 ControllID
    {
      get { return controllID; }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 ControllInstance
    {
      get { return controllInstance; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String XMLConfig
    {
      // No string is cached: every read of XMLConfig calls ArrayToString on the stored bytes
      // again.
      get { return Compression.ArrayToString(xmlConfig); }
    }
    /// <remarks/>
    [SoapIgnore]
    public Int32 VersionConfig
    {
      get { return versionConfig; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public MA_XMLConfiguration(Int32 controllID, Int32 controllInstance, String xmlConfig, Int32 versionConfig)
      : base(XmlCommandID.MA_XMLConfiguration)
    {
      this.controllID = controllID;
      this.controllInstance = controllInstance;
      // Conversion happens once, here, so the string passed in is not kept; only its byte form is
      // held in the field.
      this.xmlConfig = Compression.StringToArray(xmlConfig);
      this.versionConfig = versionConfig;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_WatchDog : XmlCommand
  {  
    #region Constructors
    public MA_WatchDog() 
      :base(XmlCommandID.MA_WatchDog)
    { }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class MA_ReplyWatchDog : XmlCommand
  {
    #region Constructors
    public MA_ReplyWatchDog()
      : base(XmlCommandID.MA_ReplyWatchDog)
    { }
    #endregion
  }
}
