/*
 * Addresses one smart search by clientIdent, camera UID and smartSearchIdent, and carries a
 * recordingSmartSearchCommand code under XmlCommandID.MD_RecordingSmartSearchCommand. All four
 * values are fixed at construction and exposed read-only.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_RecordingSmartSearchCommand : XmlCommand
  {
    private int clientIdent;
    private uint cameraUID;
    private uint smartSearchIdent;
    /// <summary>
    /// A raw int code; although the field shares its name with the class, it holds only the code
    /// value.
    /// </summary>
    private int recordingSmartSearchCommand;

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
    public int RecordingSmartSearchCommand
    {
      get { return recordingSmartSearchCommand; }
    }

    public MD_RecordingSmartSearchCommand(int clientIdent, uint cameraUID, uint smartSearchIdent,
                                          int recordingSmartSearchCommand)
      : base(XmlCommandID.MD_RecordingSmartSearchCommand)
    {
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.smartSearchIdent = smartSearchIdent;
      this.recordingSmartSearchCommand = recordingSmartSearchCommand;      
    }
  }
}
