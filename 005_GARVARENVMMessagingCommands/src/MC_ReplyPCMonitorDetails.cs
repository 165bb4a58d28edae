/*
 * Pairs one PCMonitorDetails value with the Windows computer name and IP address it belongs to,
 * under a management UID. The constructor stores all four values once and passes the
 * MC_ReplyPCMonitorDetails command ID to the XmlCommand base, and the getters return them
 * unchanged.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_ReplyPCMonitorDetails : XmlCommand
  {
    private uint managementUID;
    private string windowsComputerName;
    /// <summary>
    /// The IP address is kept as a plain string, and no address format is checked here.
    /// </summary>
    private string ipAddress;
    private PCMonitorDetails pcMonitorDetails;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string WindowsComputerName
    {
      get
      {
        return windowsComputerName;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string IPAddress
    {
      get
      {
        return ipAddress;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public PCMonitorDetails PCMonitorDetails
    {
      get
      {
        return pcMonitorDetails;
      }
    }

    public MC_ReplyPCMonitorDetails(uint managementUID, string windowsComputerName, string ipAddress,
                                    PCMonitorDetails pcMonitorDetails)
      : base(XmlCommandID.MC_ReplyPCMonitorDetails)
    {
      this.managementUID = managementUID;
      this.windowsComputerName = windowsComputerName;
      this.ipAddress = ipAddress;
      this.pcMonitorDetails = pcMonitorDetails;
    }
  };
}
