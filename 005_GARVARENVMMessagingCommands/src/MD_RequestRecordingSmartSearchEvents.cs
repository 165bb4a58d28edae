/*
 * Names the events of one smart search, given by clientIdent, camera UID and smartSearchIdent, for
 * a single requestDate, under XmlCommandID.MD_RequestRecordingSmartSearchEvents.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_RequestRecordingSmartSearchEvents : XmlCommand
  {
    private int clientIdent;
    private uint cameraUID;
    private uint smartSearchIdent;
    /// <summary>
    /// Wrapped in MessagingDateTime at construction; RequestDate reads it back through the
    /// wrapper's DateTime property on each access.
    /// </summary>
    private MessagingDateTime requestDate;

    [SoapIgnore]
    public int ClientIdent
    {
      get { return clientIdent; }
    }

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]
    public uint SmartSearchIdent
    {
      get { return smartSearchIdent; }
    }

    [SoapIgnore]    
    public DateTime RequestDate
    {
      get { return requestDate.DateTime; }
    }

    /// <summary>
    /// The first three arguments match MD_RecordingSmartSearchCommand in type and order.
    /// </summary>
    public MD_RequestRecordingSmartSearchEvents(int clientIdent, uint cameraUID, uint smartSearchIdent,
                                                DateTime requestDate)
      : base(XmlCommandID.MD_RequestRecordingSmartSearchEvents)
    {
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.smartSearchIdent = smartSearchIdent;
      this.requestDate = new MessagingDateTime(requestDate);
    }
  }
}
