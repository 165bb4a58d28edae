/*
 * Carries a management UID and a camera UID under the CM_PanTiltDeselect command ID. Both are
 * fixed at construction and exposed only through getters.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_PanTiltDeselect : XmlCommand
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
    /// Has the same two-UID shape as CM_PanTiltSelect; only the command ID passed to the base
    /// differs.
    /// </summary>
    public CM_PanTiltDeselect(uint managementUID, uint cameraUID) : base(XmlCommandID.CM_PanTiltDeselect)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
    }
  }
}
