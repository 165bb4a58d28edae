/*
 * Command under XmlCommandID.CM_RequestAlertStatus whose only payload is a management UID, fixed
 * at construction and exposed read-only.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_RequestAlertStatus : XmlCommand
  {
    private uint managementUID;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    public CM_RequestAlertStatus(uint managementUID) : base(XmlCommandID.CM_RequestAlertStatus)
    {
      this.managementUID = managementUID;
    }
  }
}
