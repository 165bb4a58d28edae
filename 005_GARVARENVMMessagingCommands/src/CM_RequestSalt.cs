/*
 * Carries only a user name under the CM_RequestSalt command ID. The constructor stores the string
 * as given, null included, and the getter returns it unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_RequestSalt : XmlCommand
  {
    private string userName;

    [SoapIgnore]
    public string UserName
    {
      get { return userName; }
    }

    public CM_RequestSalt(string userName) : base(XmlCommandID.CM_RequestSalt)
    {
      this.userName = userName;
    }
  }
}
