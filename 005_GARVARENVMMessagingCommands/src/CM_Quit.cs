/*
 * Bundles the details of one alert, together with a quit cause and a comment, under the CM_Quit
 * command ID. The constructor stores each argument once. The alert time is wrapped in a
 * MessagingDateTime on the way in and unwrapped through its DateTime property on the way out.
 * Every other value is returned exactly as stored.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_Quit : XmlCommand
  {
    private uint managementUID;
    private long alertKey;
    /// <summary>
    /// Kept as MessagingDateTime rather than DateTime; AlertDateTime converts it back on each read.
    /// </summary>
    private MessagingDateTime alertDateTime;
    private int alertDeviceType;
    private uint alertDeviceUID;
    private int cameraFunctionModule;
    private int alertType;
    private int alertQuitCause;
    /// <summary>
    /// Free text. Null or empty is stored unchanged because the constructor does not check it.
    /// </summary>
    private string quitComment;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]
    public long AlertKey
    {
      get { return alertKey; }
    }

    [SoapIgnore]
    public DateTime AlertDateTime
    {
      get { return alertDateTime.DateTime; }
    }

    [SoapIgnore]
    public int AlertDeviceType
    {
      get { return alertDeviceType; }
    }

    [SoapIgnore]
    public uint AlertDeviceUID
    {
      get { return alertDeviceUID; }
    }

    [SoapIgnore]
    public int CameraFunctionModule
    {
      get { return cameraFunctionModule; }
    }

    [SoapIgnore]
    public int AlertType
    {
      get { return alertType; }
    }

    [SoapIgnore]
    public int AlertQuitCause
    {
      get { return alertQuitCause; }
    }

    [SoapIgnore]
    public string QuitComment
    {
      get { return quitComment; }
    }

    /// <summary>
    /// Argument order matches field order. alertDeviceType, cameraFunctionModule, alertType and
    /// alertQuitCause are plain ints with no validation here.
    /// </summary>
    public CM_Quit(uint managementUID, long alertKey, DateTime alertDateTime,
                    int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule,
                    int alertType, int alertQuitCause, string quitComment) : base(XmlCommandID.CM_Quit)
    {
      this.managementUID = managementUID;
      this.alertKey = alertKey;
      this.alertDateTime = new MessagingDateTime(alertDateTime);
      this.alertDeviceType = alertDeviceType;
      this.alertDeviceUID = alertDeviceUID;
      this.cameraFunctionModule = cameraFunctionModule;
      this.alertType = alertType;
      this.alertQuitCause = alertQuitCause;
      this.quitComment = quitComment;
    }
  }
}
