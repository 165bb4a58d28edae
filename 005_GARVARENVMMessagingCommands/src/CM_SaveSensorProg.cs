/*
 * Carries a sensor program string for one camera under the CM_SaveSensorProg command ID.
 * Internally it keeps the byte array returned by Compression.StringToArray rather than the string.
 * The SensorProg getter runs Compression.ArrayToString on every read, so one conversion happens at
 * construction and another on each access.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_SaveSensorProg : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    private byte[] sensorProg;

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
    public string SensorProg
    {
      get { return Compression.ArrayToString(sensorProg); }
    }

    public CM_SaveSensorProg(uint managementUID, uint cameraUID, string sensorProg)
      : base(XmlCommandID.CM_SaveSensorProg)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.sensorProg = Compression.StringToArray(sensorProg);
    }
  }
}
