/*
 * The only payload is the clientIdent int, passed to the XmlCommand base as an
 * MD_RequestDeviceServerNICs command and exposed read-only.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_RequestDeviceServerNICs : XmlCommand
  {
    private int clientIdent;

    [SoapIgnore]
    public int ClientIdent
    {
      get { return clientIdent; }
    }

    public MD_RequestDeviceServerNICs(int clientIdent)
      : base(XmlCommandID.MD_RequestDeviceServerNICs)
    {
      this.clientIdent = clientIdent;
    }
  }
}
