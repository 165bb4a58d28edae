/*
 * Reports on a PC log file request identified by request ID and time range. It carries the
 * requested file count, the total log file size, a list of PCLogFile entries and a system monitor
 * text. The constructor stores every value once and passes the MC_AllPCLogFilesFinished command ID
 * to the XmlCommand base. Both timestamps are wrapped in MessagingDateTime and unwrapped on read.
 * The monitor text is held as the byte array from Compression.StringToArray and converted back
 * with Compression.ArrayToString on every read.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_AllPCLogFilesFinished : XmlCommand
  {
    private uint managementUID;
    private MessagingDateTime fromDateTime;
    private MessagingDateTime toDateTime;
    private string requestID;
    private byte[] systemMonitorInformation;
    private uint requestedFiles;
    private long totalLogFilesSize;
    /// <summary>
    /// The array is stored and returned by reference, so element changes made by any holder show
    /// through to all, and a null list stays null.
    /// </summary>
    private PCLogFile[] pcLogFileList;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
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
    public string SystemMonitorInformation
    {
      get
      {
        return Compression.ArrayToString(systemMonitorInformation);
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
    public long TotalLogFilesSize
    {
      get
      {
        return totalLogFilesSize;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public PCLogFile[] PCLogFileList
    {
      get
      {
        return pcLogFileList;
      }
    }

    public MC_AllPCLogFilesFinished(uint managementUID, DateTime fromDateTime, DateTime toDateTime,
      string requestID, string systemMonitorInformation, uint requestedFiles, long totalLogFilesSize, PCLogFile[] pcLogFileList)
      : base(XmlCommandID.MC_AllPCLogFilesFinished)
    {
      this.managementUID = managementUID;
      this.fromDateTime = new MessagingDateTime(fromDateTime);
      this.toDateTime = new MessagingDateTime(toDateTime);
      this.requestID = requestID;
      this.systemMonitorInformation = Compression.StringToArray(systemMonitorInformation);
      this.requestedFiles = requestedFiles;
      this.totalLogFilesSize = totalLogFilesSize;
      this.pcLogFileList = pcLogFileList;
    }
  };
}
