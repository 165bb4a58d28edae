/*
 * Describes why an alert was quit, identifying the alert by management UID, alert key and
 * timestamp, plus device type, device UID, camera function module and alert type codes. The
 * constructor stores everything once and passes the MC_AlertQuitCause command ID to the XmlCommand
 * base, and the getters read the fields back. Only the timestamp is not kept as given: it is
 * wrapped in a MessagingDateTime and unwrapped through its DateTime member on each read.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_AlertQuitCause : XmlCommand
  {
    private uint managementUID;
    private long alertKey;
    /// <summary>
    /// This field holds the timestamp in wrapped form, while the public property exposes a plain
    /// DateTime instead.
    /// </summary>
    private MessagingDateTime alertDateTime;
    private int alertDeviceType;
    private uint alertDeviceUID;
    private int cameraFunctionModule;
    private int alertType;
    private int alertQuitCause;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public long AlertKey
    {
      get
      {
        return alertKey;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public DateTime AlertDateTime
    {
      get
      {
        return alertDateTime.DateTime;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int AlertDeviceType
    {
      get
      {
        return alertDeviceType;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint AlertDeviceUID
    {
      get
      {
        return alertDeviceUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int CameraFunctionModule
    {
      get
      {
        return cameraFunctionModule;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int AlertType
    {
      get
      {
        return alertType;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int AlertQuitCause
    {
      get
      {
        return alertQuitCause;
      }
    }

    public MC_AlertQuitCause(uint managementUID, long alertKey, DateTime alertDateTime,
                             int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule,
                             int alertType, int alertQuitCause) : base(XmlCommandID.MC_AlertQuitCause)
    {
      this.managementUID = managementUID;
      this.alertKey = alertKey;
      this.alertDateTime = new MessagingDateTime(alertDateTime);
      this.alertDeviceType = alertDeviceType;
      this.alertDeviceUID = alertDeviceUID;
      this.cameraFunctionModule = cameraFunctionModule;
      // The alert type and quit cause are plain int codes, stored without any range check.
      this.alertType = alertType;
      this.alertQuitCause = alertQuitCause;
    }
  };
}
