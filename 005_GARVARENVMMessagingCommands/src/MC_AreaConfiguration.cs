/*
 * Holds one area configuration as a message under a management UID, controll instance, subsystem
 * UID and version string. The constructor fills the private fields once and passes the
 * MC_AreaConfiguration command ID to the XmlCommand base. The configuration text is stored as the
 * byte array from Compression.StringToArray, and the AreaConfiguration property turns it back into
 * a string.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_AreaConfiguration : XmlCommand
  {
    private uint managementUID;
    private int controllInstance;
    private uint subsystemUID;
    private string configurationVersion;
    private byte[] areaConfiguration;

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
    public string AreaConfiguration
    {
      get
      {
        // Each get runs Compression.ArrayToString again, so a caller that reads this repeatedly
        // pays for the conversion every time.
        return Compression.ArrayToString(areaConfiguration);
      }
    }

    public MC_AreaConfiguration(uint managementUID, int controllInstance,
      uint subsystemUID, string configurationVersion, string areaConfiguration)
      : base(XmlCommandID.MC_AreaConfiguration)
    {
      this.managementUID = managementUID;
      this.controllInstance = controllInstance;
      this.subsystemUID = subsystemUID;
      this.configurationVersion = configurationVersion;
      this.areaConfiguration = Compression.StringToArray(areaConfiguration);
    }
  };
}
