/*
 * Wraps an array of PCMonitorData under a management UID. The constructor stores the array
 * reference as given and passes the MC_ReplyPCMonitorData command ID to the XmlCommand base, and
 * the getter hands back that same reference.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_ReplyPCMonitorData : XmlCommand
  {
    private uint managementUID;
    private PCMonitorData[] pcMonitorDataList;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public PCMonitorData[] PCMonitorDataList
    {
      get
      {
        return pcMonitorDataList;
      }
    }

    public MC_ReplyPCMonitorData(uint managementUID, PCMonitorData[] pcMonitorDataList)
      : base(XmlCommandID.MC_ReplyPCMonitorData)
    {
      this.managementUID = managementUID;
      this.pcMonitorDataList = pcMonitorDataList;
    }
  };
}
