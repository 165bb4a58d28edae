/*
 * Reports one access point's enabled flag and numeric state, keyed by the management and access
 * point UIDs. All four values are set once in the constructor, which also passes the
 * MC_AccessPointState command ID to the XmlCommand base, and the read-only properties return them
 * unchanged.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_AccessPointState : XmlCommand
  {
    private uint managementUID;
    private uint accessPointUID;
    private bool accessPointEnabled;
    /// <summary>
    /// The state is kept as a raw uint, and no meaning is assigned to its values here.
    /// </summary>
    private uint accessPointState;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint AccessPointUID
    {
      get
      {
        return accessPointUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public bool AccessPointEnabled
    {
      get
      {
        return accessPointEnabled;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint AccessPointState
    {
      get
      {
        return accessPointState;
      }
    }

    public MC_AccessPointState(uint managementUID, uint accessPointUID,
      bool accessPointEnabled, uint accessPointState)
      : base(XmlCommandID.MC_AccessPointState)
    {
      this.managementUID = managementUID;
      this.accessPointUID = accessPointUID;
      this.accessPointEnabled = accessPointEnabled;
      this.accessPointState = accessPointState;
    }
  };
}
