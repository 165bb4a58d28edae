/*
 * Carries a single int site monitor state code for a management UID. Both values are stored once
 * by the constructor, which passes the MC_SiteMonitorState command ID to the XmlCommand base, and
 * are read back unchanged.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_SiteMonitorState : XmlCommand
  {
    private uint managementUID;
    private int siteMonitorState;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int SiteMonitorState
    {
      get
      {
        return siteMonitorState;
      }
    }

    public MC_SiteMonitorState(uint managementUID, int siteMonitorState)
      : base(XmlCommandID.MC_SiteMonitorState)
    {
      this.managementUID = managementUID;
      this.siteMonitorState = siteMonitorState;
    }
  };
}
