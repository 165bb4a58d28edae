/*
 * Holds a management UID and a camera UID under the CM_PanTiltRequestAbsPos command ID. The
 * constructor sets them once and getter-only properties read them back.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_PanTiltRequestAbsPos : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    /// <summary>
    /// No values are checked; zero UIDs are stored like any other.
    /// </summary>
    public CM_PanTiltRequestAbsPos(uint managementUID, uint cameraUID) : base(XmlCommandID.CM_PanTiltRequestAbsPos)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
    }
  }
}
