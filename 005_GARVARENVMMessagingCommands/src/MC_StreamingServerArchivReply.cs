/*
 * Carries archive playback data for one camera under a management UID. It holds a request handle,
 * a streaming command code and stream profile, a file timestamp with file and picture indexes, the
 * server IP and RTSP port, an authentication flag, and an access user and password. The
 * constructor stores everything once and passes the MC_StreamingServerArchivReply command ID to
 * the XmlCommand base. The getters return the fields unchanged except FileDateTime, which unwraps
 * the MessagingDateTime built from the DateTime argument.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_StreamingServerArchivReply : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    /// <summary>
    /// The handle is stored as passed. MC_StreamingServerError and MC_StreamingServerLiveReply
    /// carry the same management UID, camera UID, request handle, command and profile fields in the
    /// same order.
    /// </summary>
    private int requestHandle;
    /// <summary>
    /// The constructor parameter for this field is named streamingCommand, not
    /// streamingServerCommand.
    /// </summary>
    private int streamingServerCommand;
    private int streamProfileNumber;
    private MessagingDateTime fileDateTime;
    private uint recordingFileIndex;
    private uint recordingPicIndex;
    /// <summary>
    /// The server IP lives in a field named deviceServerIP, while the constructor parameter and the
    /// public property are both named StreamingServerIP. A [Serializable] formatter, which works on
    /// fields, records it under the field name.
    /// </summary>
    private string deviceServerIP;
    private int streamingServerRtspPort;
    private bool streamingServerAuthentification;
    private string streamingServerAccessUser;
    /// <summary>
    /// The password is kept as a plain string. Since it is not marked NonSerialized, it is among
    /// the fields a [Serializable] formatter writes, and the getter returns it as stored.
    /// </summary>
    private string streamingServerAccessPassword;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint CameraUID
    {
      get
      {
        return cameraUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int RequestHandle
    {
      get
      {
        return requestHandle;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int StreamingServerCommand
    {
      get
      {
        return streamingServerCommand;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int StreamProfileNumber
    {
      get
      {
        return streamProfileNumber;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public DateTime FileDateTime
    {
      get
      {
        return fileDateTime.DateTime;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint RecordingFileIndex
    {
      get
      {
        return recordingFileIndex;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint RecordingPicIndex
    {
      get
      {
        return recordingPicIndex;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string StreamingServerIP
    {
      get
      {
        return deviceServerIP;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int StreamingServerRtspPort
    {
      get
      {
        return streamingServerRtspPort;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public bool StreamingServerAuthentification
    {
      get
      {
        return streamingServerAuthentification;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string StreamingServerAccessUser
    {
      get
      {
        return streamingServerAccessUser;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string StreamingServerAccessPassword
    {
      get
      {
        return streamingServerAccessPassword;
      }
    }

    public MC_StreamingServerArchivReply(uint managementUID, uint cameraUID, int requestHandle, int streamingCommand,
                                         int streamProfileNumber, DateTime fileDateTime, uint recordingFileIndex,
                                         uint recordingPicIndex, string streamingServerIP,
                                         int streamingServerRtspPort,
                                         bool streamingServerAuthentification, string streamingServerAccessUser,
                                         string streamingServerAccessPassword)
      : base(XmlCommandID.MC_StreamingServerArchivReply)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.requestHandle = requestHandle;
      this.streamingServerCommand = streamingCommand;
      this.streamProfileNumber = streamProfileNumber;
      // Only the file timestamp is wrapped; the other twelve arguments are assigned as passed.
      this.fileDateTime = new MessagingDateTime(fileDateTime);
      this.recordingFileIndex = recordingFileIndex;
      this.recordingPicIndex = recordingPicIndex;
      this.deviceServerIP = streamingServerIP;
      this.streamingServerRtspPort = streamingServerRtspPort;
      // The authentication flag and the credentials are stored independently, and nothing here
      // clears the user or password when the flag is false.
      this.streamingServerAuthentification = streamingServerAuthentification;
      this.streamingServerAccessUser = streamingServerAccessUser;
      this.streamingServerAccessPassword = streamingServerAccessPassword;
    }
  };
}
