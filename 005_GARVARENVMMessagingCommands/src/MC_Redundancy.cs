/*
 * Names a redundancy command code and two device server UIDs, one for the redundancy server and
 * one for the failed server, under a management UID. All four values are set once in the
 * constructor, which passes the MC_Redundancy command ID to the XmlCommand base, and the getters
 * return them as stored.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_Redundancy : XmlCommand
  {
    private uint managementUID;
    /// <summary>
    /// This is an int code with no range check here.
    /// </summary>
    private int redundancyCmd;
    private uint redundancyDeviceServerUID;
    private uint failedDeviceServerUID;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int RedundancyCmd
    {
      get
      {
        return redundancyCmd;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint RedundancyDeviceServerUID
    {
      get
      {
        return redundancyDeviceServerUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint FailedDeviceServerUID
    {
      get
      {
        return failedDeviceServerUID;
      }
    }

    public MC_Redundancy(uint managementUID, int redundancyCmd, uint redundancyDeviceServerUID,
                         uint failedDeviceServerUID)
      : base(XmlCommandID.MC_Redundancy)
    {
      this.managementUID = managementUID;
      this.redundancyCmd = redundancyCmd;
      this.redundancyDeviceServerUID = redundancyDeviceServerUID;
      this.failedDeviceServerUID = failedDeviceServerUID;
    }
  };
}
