/*
 * Associates a service number with a camera under a management UID, tagged with
 * XmlCommandID.CM_ServiceNumber. The constructor stores the three values once and getters return
 * them.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_ServiceNumber : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    private int serviceNumber;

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
    public int ServiceNumber
    {
      get { return serviceNumber; }
    }

    /// <summary>
    /// serviceNumber is a signed int and is accepted without a range check.
    /// </summary>
    public CM_ServiceNumber(uint managementUID, uint cameraUID, int serviceNumber)
      : base(XmlCommandID.CM_ServiceNumber)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.serviceNumber = serviceNumber;
    }
  }
}
