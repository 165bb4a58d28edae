/*
 * Carries a uint management state for the management UID it belongs to. Both values are set once
 * in the constructor, which passes the MC_StatusManagement command ID to the XmlCommand base, and
 * are read back unchanged.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_StatusManagement : XmlCommand
  {
    private uint managementUID;
    private uint managementState;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementState
    {
      get
      {
        return managementState;
      }
    }

    public MC_StatusManagement(uint managementUID, uint managementState)
      : base(XmlCommandID.MC_StatusManagement)
    {
      this.managementUID = managementUID;
      this.managementState = managementState;
    }
  };
}
