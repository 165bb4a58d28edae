/*
 * Reports the status of one door under a management UID. The door, lock and double-lock physical
 * states, the alarm state and the mode are int codes, the overall state is a uint, and the message
 * also carries DoorTamper and DoorFault values. The constructor copies all ten arguments into
 * private fields, which are assigned nowhere else, and passes the MC_StatusDoor command ID to the
 * XmlCommand base. The getters read those fields back unchanged.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_StatusDoor : XmlCommand
  {
    private uint managementUID;
    private uint doorUID;
    /// <summary>
    /// The physical state, alarm state and mode fields are raw int codes. This class maps none of
    /// them to names and checks no range.
    /// </summary>
    private int doorPhysicalState;
    private int lockPhysicalState;
    private int doubleLockPhysicalState;
    private int doorAlarmState;
    /// <summary>
    /// DoorTamper and DoorFault are kept exactly as passed, without conversion.
    /// </summary>
    private DoorTamper doorTamper;
    private DoorFault doorFault;
    private int doorMode;
    /// <summary>
    /// Unlike the other door codes, this state is a uint, matching the uint state fields of
    /// MC_AccessPointState and MC_StatusManagement.
    /// </summary>
    private uint doorState;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint DoorUID
    {
      get
      {
        return doorUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int DoorPhysicalState
    {
      get
      {
        return doorPhysicalState;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int LockPhysicalState
    {
      get
      {
        return lockPhysicalState;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int DoubleLockPhysicalState
    {
      get
      {
        return doubleLockPhysicalState;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int DoorAlarmState
    {
      get
      {
        return doorAlarmState;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public DoorTamper DoorTamper
    {
      get
      {
        return doorTamper;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public DoorFault DoorFault
    {
      get
      {
        return doorFault;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int DoorMode
    {
      get
      {
        return doorMode;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint DoorState
    {
      get
      {
        return doorState;
      }
    }

    public MC_StatusDoor(uint managementUID, uint doorUID,
      int doorPhysicalState, int lockPhysicalState, int doubleLockPhysicalState,
      int doorAlarmState, DoorTamper doorTamper, DoorFault doorFault,
      int doorMode, uint doorState)
      : base(XmlCommandID.MC_StatusDoor)
    {
      this.managementUID = managementUID;
      this.doorUID = doorUID;
      this.doorPhysicalState = doorPhysicalState;
      this.lockPhysicalState = lockPhysicalState;
      this.doubleLockPhysicalState = doubleLockPhysicalState;
      this.doorAlarmState = doorAlarmState;
      this.doorTamper = doorTamper;
      this.doorFault = doorFault;
      this.doorMode = doorMode;
      this.doorState = doorState;
    }
  };
}
