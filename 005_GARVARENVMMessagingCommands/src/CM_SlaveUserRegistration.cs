/*
 * Carries a management UID, a user name and two password strings under
 * XmlCommandID.CM_SlaveUserRegistration. The strings are stored and returned exactly as given.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_SlaveUserRegistration : XmlCommand
  {
    private uint managementUID;
    private string userName;
    private string password;
    /// <summary>
    /// Held separately from password; the constructor never compares the two.
    /// </summary>
    private string password2;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]
    public string UserName
    {
      get { return userName; }
    }

    [SoapIgnore]    
    public string Password
    {
      get { return password; }
    }

    [SoapIgnore]    
    public string Password2
    {
      get { return password2; }
    }

    /// <summary>
    /// Null strings are stored unchanged; nothing here validates or transforms them.
    /// </summary>
    public CM_SlaveUserRegistration(uint managementUID, string userName, string password, string password2)
      : base(XmlCommandID.CM_SlaveUserRegistration)
    {
      this.managementUID = managementUID;
      this.userName = userName;
      this.password = password;
      this.password2 = password2;
    }
  }
}
