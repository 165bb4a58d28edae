/*
 * Defines request messages built on XmlCommand. Each class passes its own XmlCommandID to the base
 * constructor, copies its arguments into private fields and exposes them only through getters, so
 * an instance cannot change after construction. The two watchdog classes carry no data, so the ID
 * passed to the base is all that tells them apart. Every getter is marked [SoapIgnore], which
 * keeps it out of SOAP-encoded XmlSerializer output.
 */
using GARVAREN.VM.CommonEnums;
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  /// <summary>
  /// With [Serializable], runtime serialization captures the private fields, and the fields are the
  /// only place these values live.
  /// </summary>
  [Serializable]
  public class AM_UserRegistration : XmlCommand
  {
    #region Members
    private String userName;
    private String password;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public String UserName
    {
      get { return userName; }
    }
    /// <remarks/>
    [SoapIgnore]
    public String Password
    {
      get { return password; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public AM_UserRegistration(String userName, String password)
      : base(XmlCommandID.AM_UserRegistration)
    {
      // Neither string is checked here, so a null or empty user name is stored as given.
      this.userName = userName;
      // The password is kept exactly as passed; this class applies no hashing or encoding to it.
      this.password = password;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class AM_RequestXMLConfig : XmlCommand
  {
    #region Members
    private Int32 controllID;
    private Int32 controllInstance;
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
    #endregion
  
    #region Constructors
    /// <remarks/>
    public AM_RequestXMLConfig(Int32 controllID, Int32 controllInstance)
      : base(XmlCommandID.AM_RequestXMLConfig)
    {
      this.controllID = controllID;
      this.controllInstance = controllInstance;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class AM_RequestSalt : XmlCommand
  {
    #region Members
    private String userName;
    #endregion
  
    #region Properties
    /// <remarks/>
    [SoapIgnore]
    public String UserName
    {
      get { return userName; }
    }
    #endregion
  
    #region Constructors
    /// <remarks/>
    public AM_RequestSalt(String userName)
      : base(XmlCommandID.AM_RequestSalt)
    {
      this.userName = userName;
    }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class AM_WatchDog : XmlCommand
  {  
    #region Constructors
    public AM_WatchDog()
      :base(XmlCommandID.AM_WatchDog)
    { }
    #endregion
  }
  /// <remarks/>
  [Serializable]
  public class AM_ReplyWatchDog : XmlCommand
  {
    #region Constructors
    public AM_ReplyWatchDog()
      : base(XmlCommandID.AM_ReplyWatchDog)
    { }
    #endregion
  }
}
