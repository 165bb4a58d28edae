/*
 * Holds one door configuration as a message under a management UID, controll instance, subsystem
 * UID and version string. The constructor assigns the private fields once and passes the
 * MC_DoorConfiguration command ID to the XmlCommand base, and the getters read them back.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_DoorConfiguration : XmlCommand
  {
    private uint managementUID;
    private int controllInstance;
    private uint subsystemUID;
    private string configurationVersion;
    private byte[] doorConfiguration;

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
    public string DoorConfiguration
    {
      get
      {
        return Compression.ArrayToString(doorConfiguration);
      }
    }

    public MC_DoorConfiguration(uint managementUID, int controllInstance,
      uint subsystemUID, string configurationVersion, string doorConfiguration)
      : base(XmlCommandID.MC_DoorConfiguration)
    {
      this.managementUID = managementUID;
      this.controllInstance = controllInstance;
      this.subsystemUID = subsystemUID;
      this.configurationVersion = configurationVersion;
      // The door text is converted once here into bytes, and DoorConfiguration undoes the
      // conversion on each read, so the object holds no string copy of it.
      this.doorConfiguration = Compression.StringToArray(doorConfiguration);
    }
  };
}
