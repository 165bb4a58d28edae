/*
 * Reports on a PC log file request for one computer, named by its Windows computer name and IP
 * address. It carries the request ID, the time range, and the counts of requested and prepared
 * files. The constructor stores everything once and passes the MC_PCLogFileUpdate command ID to
 * the XmlCommand base, and the getters read the fields back. The two DateTime arguments are
 * wrapped in MessagingDateTime and unwrapped through its DateTime member on each read.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_PCLogFileUpdate : XmlCommand
  {
    private uint managementUID;
    private string windowsComputerName;
    private string ipAddress;
    private MessagingDateTime fromDateTime;
    private MessagingDateTime toDateTime;
    private string requestID;
    /// <summary>
    /// The two counts are independent uints. Nothing here checks that preparedFiles stays at or
    /// below requestedFiles, so both 3 of 5 and 6 of 5 are accepted.
    /// </summary>
    private uint requestedFiles;
    private uint preparedFiles;
    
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
    public DateTime FromDateTime
    {
      get
      {
        return fromDateTime.DateTime;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public DateTime ToDateTime
    {
      get
      {
        return toDateTime.DateTime;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string RequestID
    {
      get
      {
        return requestID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint RequestedFiles
    {
      get
      {
        return requestedFiles;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint PreparedFiles
    {
      get
      {
        return preparedFiles;
      }
    }

    public MC_PCLogFileUpdate(uint managementUID, string windowsComputerName, string ipAddress, 
      DateTime fromDateTime, DateTime toDateTime,
      string requestID, uint requestedFiles, uint preparedFiles)
      : base(XmlCommandID.MC_PCLogFileUpdate)
    {
      this.managementUID = managementUID;
      this.windowsComputerName = windowsComputerName;
      this.ipAddress = ipAddress;
      this.fromDateTime = new MessagingDateTime(fromDateTime);
      this.toDateTime = new MessagingDateTime(toDateTime);
      this.requestID = requestID;
      this.requestedFiles = requestedFiles;
      this.preparedFiles = preparedFiles;
    }
  };
}
