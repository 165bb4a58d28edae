/*
 * Identifies a camera by management UID and camera UID, plus a controllInstance number, under the
 * CM_RequestSensorProg command ID. All three are set once and read through getters.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_RequestSensorProg : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    private int controllInstance;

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

    [SoapIgnore]    
    public int ControllInstance
    {
      get { return controllInstance; }
    }

    /// <summary>
    /// controllInstance may be any int; nothing here ties it to the camera UID.
    /// </summary>
    public CM_RequestSensorProg(uint managementUID, uint cameraUID, int controllInstance)
      : base(XmlCommandID.CM_RequestSensorProg)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.controllInstance = controllInstance;
    }
  }
}
