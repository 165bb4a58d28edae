/*
 * Carries live stream connection data for one camera under a management UID: the request handle,
 * streaming command code and stream profile, the server IP and RTSP port, an authentication flag,
 * and an access user and password. It has the same fields as MC_StreamingServerArchivReply minus
 * the file timestamp and the file and picture indexes, and here the IP field is named
 * streamingServerIP. The constructor stores everything once and passes the
 * MC_StreamingServerLiveReply command ID to the XmlCommand base, and no value is converted or
 * checked.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_StreamingServerLiveReply : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    private int requestHandle;
    /// <summary>
    /// This field is set from the constructor parameter streamingCommand.
    /// </summary>
    private int streamingServerCommand;
    private int streamProfileNumber;
    private string streamingServerIP;
    /// <summary>
    /// The port is an int, so any value, including zero or a negative number, is accepted, and no
    /// port range is checked here.
    /// </summary>
    private int streamingServerRtspPort;
    private bool streamingServerAuthentification;
    private string streamingServerAccessUser;
    /// <summary>
    /// The password is stored as a plain string. Since it is not marked NonSerialized, it is one of
    /// the fields a [Serializable] formatter writes.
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
    public string StreamingServerIP
    {
      get
      {
        return streamingServerIP;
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

    public MC_StreamingServerLiveReply(uint managementUID, uint cameraUID, int requestHandle, int streamingCommand,
                                       int streamProfileNumber, string streamingServerIP, int streamingServerRtspPort,
                                       bool streamingServerAuthentification, string streamingServerAccessUser,
                                       string streamingServerAccessPassword)
      : base(XmlCommandID.MC_StreamingServerLiveReply)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.requestHandle = requestHandle;
      this.streamingServerCommand = streamingCommand;
      this.streamProfileNumber = streamProfileNumber;
      this.streamingServerIP = streamingServerIP;
      this.streamingServerRtspPort = streamingServerRtspPort;
      // The flag and the credentials are independent, so the user and password are kept even when
      // the flag is false.
      this.streamingServerAuthentification = streamingServerAuthentification;
      this.streamingServerAccessUser = streamingServerAccessUser;
      this.streamingServerAccessPassword = streamingServerAccessPassword;
    }
  };
}
