/*
 * Holds a user name and one password under XmlCommandID.MD_UserRegistration, a smaller payload
 * than CM_UserRegistration. Both strings are stored and returned unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_UserRegistration : XmlCommand
  {
    private string userName;
    private string password;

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

    public MD_UserRegistration(string userName, string password) : base(XmlCommandID.MD_UserRegistration)
    {
      this.userName = userName;
      this.password = password;
    }
  }
}
