/*
 * Holds a management UID and a controllInstance number under
 * XmlCommandID.CM_RequestVariantsSensor. Unlike CM_RequestSensorProg, it carries no camera UID.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_RequestVariantsSensor : XmlCommand
  {
    private uint managementUID;
    private int controllInstance;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]    
    public int ControllInstance
    {
      get { return controllInstance; }
    }

    /// <summary>
    /// Both values are stored exactly as passed and cannot be changed later.
    /// </summary>
    public CM_RequestVariantsSensor(uint managementUID, int controllInstance)
      : base(XmlCommandID.CM_RequestVariantsSensor)
    {
      this.managementUID = managementUID;
      this.controllInstance = controllInstance;
    }
  }
}
