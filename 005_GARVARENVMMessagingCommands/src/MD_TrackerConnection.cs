/*
 * Carries a connected flag for one camera UID under XmlCommandID.MD_TrackerConnection. Both values
 * are fixed when the object is built and exposed read-only.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_TrackerConnection : XmlCommand
  {
    private uint cameraUID;
    private bool connected;

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]    
    public bool Connected
    {
      get { return connected; }
    }

    public MD_TrackerConnection(uint cameraUID, bool connected)
      : base(XmlCommandID.MD_TrackerConnection)
    {
      this.cameraUID = cameraUID;
      this.connected = connected;
    }
  }
}
