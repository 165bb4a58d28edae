/*
 * Names a control by controllID and controllInstance under a management UID, tagged with
 * XmlCommandID.CM_RequestXMLConfig. The three values are fixed at construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_RequestXMLConfig : XmlCommand
  {
    private uint managementUID;
    private int controllID;
    private int controllInstance;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]    
    public int ControllID
    {
      get { return controllID; }
    }

    [SoapIgnore]    
    public int ControllInstance
    {
      get { return controllInstance; }
    }

    /// <summary>
    /// controllID comes before controllInstance, matching the field order; both are unchecked ints.
    /// </summary>
    public CM_RequestXMLConfig(uint managementUID, int controllID, int controllInstance)
            : base(XmlCommandID.CM_RequestXMLConfig)
    {
      this.managementUID = managementUID;
      this.controllID = controllID;
      this.controllInstance = controllInstance;
    }
  }
}
