/*
 * Reports an int log file error code for the time range of a PC log file request under a
 * management UID. The constructor wraps both DateTime arguments in MessagingDateTime and passes
 * the MC_ReplyPCLogFilesError command ID to the XmlCommand base. FromDateTime and ToDateTime
 * unwrap them again on each read.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_ReplyPCLogFilesError : XmlCommand
  {
    private uint managementUID;
    /// <summary>
    /// Nothing here checks that fromDateTime precedes toDateTime.
    /// </summary>
    private MessagingDateTime fromDateTime;
    private MessagingDateTime toDateTime;
    private int logFileError;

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
    public int LogFileError
    {
      get
      {
        return logFileError;
      }
    }

    public MC_ReplyPCLogFilesError(uint managementUID, DateTime fromDateTime, DateTime toDateTime, int logFileError)
      : base(XmlCommandID.MC_ReplyPCLogFilesError)
    {
      this.managementUID = managementUID;
      this.fromDateTime = new MessagingDateTime(fromDateTime);
      this.toDateTime = new MessagingDateTime(toDateTime);
      this.logFileError = logFileError;
    }
  };
}
