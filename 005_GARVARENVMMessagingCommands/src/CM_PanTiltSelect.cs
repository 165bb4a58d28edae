/*
 * Tags a management UID and a camera UID with XmlCommandID.CM_PanTiltSelect. The pair cannot
 * change after construction because the properties have no setters.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_PanTiltSelect : XmlCommand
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
    /// Pairs with CM_PanTiltDeselect, which takes the same two arguments in the same order.
    /// </summary>
    public CM_PanTiltSelect(uint managementUID, uint cameraUID) : base(XmlCommandID.CM_PanTiltSelect)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
    }
  }
}
