/*
 * Describes a smart search over recordings for one camera between two times, under
 * XmlCommandID.MD_RequestRecordingSmartSearch. The begin and end times are wrapped in
 * MessagingDateTime instances and unwrapped on read. The configuration string is kept as the byte
 * array from Compression.StringToArray, and Compression.ArrayToString rebuilds it on each read of
 * SmartSearchConfiguration. The other values are stored and returned as given.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_RequestRecordingSmartSearch : XmlCommand
  {
    private int clientIdent;
    private uint cameraUID;
    private uint smartSearchIdent;
    private int recType;
    /// <summary>
    /// The constructor does not check that beginDateTime precedes endDateTime, so a reversed or
    /// equal range is stored as passed.
    /// </summary>
    private MessagingDateTime beginDateTime;
    private MessagingDateTime endDateTime;
    private byte[] smartSearchConfiguration;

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
    public int RecType
    {
      get { return recType; }
    }

    [SoapIgnore]
    public DateTime BeginDateTime
    {
      get { return beginDateTime.DateTime; }
    }

    [SoapIgnore]
    public DateTime EndDateTime
    {
      get { return endDateTime.DateTime; }
    }

    [SoapIgnore]
    public string SmartSearchConfiguration
    {
      get { return Compression.ArrayToString(smartSearchConfiguration); }
    }

    /// <summary>
    /// recType is a plain int and is not validated.
    /// </summary>
    public MD_RequestRecordingSmartSearch(int clientIdent, uint cameraUID, uint smartSearchIdent, int recType,
                                            DateTime beginDateTime, DateTime endDateTime, string smartSearchConfiguration)
      : base(XmlCommandID.MD_RequestRecordingSmartSearch)
    {
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.smartSearchIdent = smartSearchIdent;
      this.recType = recType;
      this.beginDateTime = new MessagingDateTime(beginDateTime);
      this.endDateTime = new MessagingDateTime(endDateTime);
      this.smartSearchConfiguration = Compression.StringToArray(smartSearchConfiguration);
    }
  }
}
