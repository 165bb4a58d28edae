/*
 * Holds one access point configuration as a message. The constructor copies a management UID,
 * controll instance, subsystem UID and version string into private fields and passes the
 * MC_AccessPointConfiguration command ID to the XmlCommand base. The read-only properties return
 * those fields, but the configuration text is kept only as the byte array that
 * Compression.StringToArray returns.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_AccessPointConfiguration : XmlCommand
  {
    private uint managementUID;
    private int controllInstance;
    private uint subsystemUID;
    private string configurationVersion;
    private byte[] accessPointConfiguration;

    /// <summary>
    /// SoapIgnore keeps this property out of SOAP-encoded XmlSerializer output, so under
    /// [Serializable] the private fields are what carry the state.
    /// </summary>
    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int ControllInstance
    {
      get
      {
        return controllInstance;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint SubsystemUID
    {
      get
      {
        return subsystemUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string ConfigurationVersion
    {
      get
      {
        return configurationVersion;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string AccessPointConfiguration
    {
      get
      {
        // The string is rebuilt from the stored bytes on every read, so each call repeats the
        // conversion.
        return Compression.ArrayToString(accessPointConfiguration);
      }
    }

    public MC_AccessPointConfiguration(uint managementUID, int controllInstance,
      uint subsystemUID, string configurationVersion, string accessPointConfiguration)
      : base(XmlCommandID.MC_AccessPointConfiguration)
    {
      this.managementUID = managementUID;
      this.controllInstance = controllInstance;
      this.subsystemUID = subsystemUID;
      this.configurationVersion = configurationVersion;
      this.accessPointConfiguration = Compression.StringToArray(accessPointConfiguration);
    }
  };
}
