/*
 * Reports an int streaming server error code for one camera request, identified by management UID,
 * camera UID, request handle, streaming command code and stream profile number. All six values are
 * stored once by the constructor, which passes the MC_StreamingServerError command ID to the
 * XmlCommand base, and the getters return them unchanged.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_StreamingServerError : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    private int requestHandle;
    /// <summary>
    /// This field is filled from the constructor parameter streamingCommand, the same name split
    /// seen in both streaming reply messages.
    /// </summary>
    private int streamingServerCommand;
    private int streamProfileNumber;
    /// <summary>
    /// This is an int code with no range check here, and no error value is given a meaning in this
    /// class.
    /// </summary>
    private int streamingServerError;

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
    public int StreamingServerError
    {
      get
      {
        return streamingServerError;
      }
    }

    public MC_StreamingServerError(uint managementUID, uint cameraUID, int requestHandle, int streamingCommand,
                                   int streamProfileNumber, int streamingServerError)
      : base(XmlCommandID.MC_StreamingServerError)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.requestHandle = requestHandle;
      this.streamingServerCommand = streamingCommand;
      this.streamProfileNumber = streamProfileNumber;
      this.streamingServerError = streamingServerError;
    }
  };
}
