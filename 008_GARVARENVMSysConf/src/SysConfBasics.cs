/*
 * Defines the configuration records for inputs, outputs, input and output groups, doors, access
 * points and areas. Each record holds identity, active, name, number, optional location and
 * map-placement values. Each type implements ICloneable the same way: MemberwiseClone copies the
 * fields, then the coordinate, event-profile and list members are replaced with new copies.
 * Door.Clone and AccessPoint.Clone call their event profile's Clone, which in turn clones each
 * EventAction in its lists. Groups and access points refer to other records only through uint
 * values, uint lists and token strings, so those references are copied as values. XmlInclude
 * attributes tell XmlSerializer about the extra types involved, and the parameterless constructors
 * create the nested objects and lists that Clone later reads.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// The XmlInclude attributes tell XmlSerializer about the listed types when it writes or reads
    /// an Input. Unlike the other records here, Input uses auto-properties, so MemberwiseClone
    /// copies their hidden backing fields, and Clone replaces nested objects through the property
    /// setters.
    /// </summary>
    [XmlInclude(typeof(GPSCoordinate))]
    [XmlInclude(typeof(InputPolarity))]
    [XmlInclude(typeof(InputAlertType))]
    [XmlInclude(typeof(SnmpCategoryInput))]
    [XmlInclude(typeof(InputEventProfile))]
    public class Input : ICloneable
    {
        /// <summary>
        /// XmlSerializer writes each public get/set property as an element named after the
        /// property, not after any field. Renaming a property therefore changes the XML, and when
        /// an older file is read, its element for that property is skipped and the constructor's
        /// value stays.
        /// </summary>
        public uint InputUID { get; set; }

        public Boolean InputActive { get; set; }

        public string InputName { get; set; }

        public uint InputNumber { get; set; }

        public Boolean InputForeignDevice { get; set; }

        public string InputForeignID { get; set; }

        public Boolean InputOwnLocation { get; set; }

        public string InputLocationCity { get; set; }

        public string InputLocationStreat { get; set; }

        public string InputLocationHouseNumber { get; set; }

        /// <summary>
        /// The constructor creates this object, and Clone replaces it with the object's own Clone.
        /// If a caller sets it to null, Input.Clone throws a NullReferenceException when it calls
        /// Clone on it.
        /// </summary>
        public GPSCoordinate InputGPSCoordinate { get; set; }

        public float InputXPos { get; set; }

        public float InputYPos { get; set; }

        public float InputHeading { get; set; }

        public float InputRotation { get; set; }

        public InputPolarity InputPolarity { get; set; }

        public InputAlertType InputAlertType { get; set; }

        public SnmpCategoryInput InputCategory { get; set; }

        public Boolean InputSnmpPolling { get; set; }

        public Boolean InputSnmpTrap { get; set; }

        public Boolean InputAutoResetClearFault { get; set; }

        public Boolean InputLevelSensitiv { get; set; }

        public DeviceStartMode InputStartMode { get; set; }

        /// <summary>
        /// The constructor creates this profile and Clone deep-copies it, so a cloned Input's event
        /// profile can be edited without changing the original's profile.
        /// </summary>
        public InputEventProfile InputEventProfile { get; set; }
        public InputOnvifProperties InputOnvifProperties { get; set; }

        /// <summary>
        /// Runs both for new Input() and when XmlSerializer creates an Input before filling in its
        /// properties. Afterwards the coordinate and event profile are non-null, while
        /// InputOnvifProperties and the strings stay null.
        /// </summary>
        public Input()
        {
            InputEventProfile = new InputEventProfile();
            this.InputGPSCoordinate = new GPSCoordinate();
        }

        /// <summary>
        /// Numbers, flags and strings come across through MemberwiseClone; strings cannot change in
        /// place, so sharing them between the copy and the original has no effect. The coordinate
        /// and event profile are then swapped for their own clones. Edits made through the copy's
        /// coordinate or profile therefore stay in the copy.
        /// </summary>
        public object Clone()
        {
            // At this point the copy still points at the same coordinate and event-profile objects
            // as this instance, because MemberwiseClone copies references, not the objects behind
            // them.
            Input i = (Input)this.MemberwiseClone();

            // Replacing the shared reference here is what keeps position edits on the copy from
            // moving the original as well.
            i.InputGPSCoordinate = (GPSCoordinate)this.InputGPSCoordinate.Clone();

            i.InputEventProfile = (InputEventProfile)this.InputEventProfile.Clone();
            return i;
        }
    }

    /// <summary>
    /// Group record that lists its members as plain uint values, not as Input objects. It uses
    /// explicit backing fields, and Clone assigns to those fields directly rather than through the
    /// properties.
    /// </summary>
    [XmlInclude(typeof(GPSCoordinate))]
    public class InputGroup : ICloneable
    {
        private uint inputGroupUID;

        public uint InputGroupUID
        {
            get { return inputGroupUID; }
            set { inputGroupUID = value; }
        }

        private Boolean inputGroupActive;

        public Boolean InputGroupActive
        {
            get { return inputGroupActive; }
            set { inputGroupActive = value; }
        }

        private string inputGroupName;

        public string InputGroupName
        {
            get { return inputGroupName; }
            set { inputGroupName = value; }
        }

        private uint inputGroupNumber;

        public uint InputGroupNumber
        {
            get { return inputGroupNumber; }
            set { inputGroupNumber = value; }
        }

        /// <summary>
        /// This backing field serves InputGroupOwnLocation. XmlSerializer writes the property name,
        /// not the field name, so the two names need not match.
        /// </summary>
        private Boolean inputGroupGroupOwnLocation;

        public Boolean InputGroupOwnLocation
        {
            get { return inputGroupGroupOwnLocation; }
            set { inputGroupGroupOwnLocation = value; }
        }

        private string inputGroupLocationCity;

        public string InputGroupLocationCity
        {
            get { return inputGroupLocationCity; }
            set { inputGroupLocationCity = value; }
        }

        private string inputGroupLocationStreat;

        public string InputGroupLocationStreat
        {
            get { return inputGroupLocationStreat; }
            set { inputGroupLocationStreat = value; }
        }

        private string inputGroupLocationHouseNumber;

        public string InputGroupLocationHouseNumber
        {
            get { return inputGroupLocationHouseNumber; }
            set { inputGroupLocationHouseNumber = value; }
        }

        private GPSCoordinate inputGroupGPSCoordinate;

        public GPSCoordinate InputGroupGPSCoordinate
        {
            get { return inputGroupGPSCoordinate; }
            set { inputGroupGPSCoordinate = value; }
        }

        private float inputGroupXPos;

        public float InputGroupXPos
        {
            get { return inputGroupXPos; }
            set { inputGroupXPos = value; }
        }

        private float inputGroupYPos;

        public float InputGroupYPos
        {
            get { return inputGroupYPos; }
            set { inputGroupYPos = value; }
        }

        private float inputGroupHeading;

        public float InputGroupHeading
        {
            get { return inputGroupHeading; }
            set { inputGroupHeading = value; }
        }

        private float inputGroupRotation;

        public float InputGroupRotation
        {
            get { return inputGroupRotation; }
            set { inputGroupRotation = value; }
        }

        /// <summary>
        /// The group owns this list. The constructor creates it and Clone gives each copy its own
        /// list, so adding or removing entries through one group object never changes another's
        /// list.
        /// </summary>
        private List<uint> inputGroupInputList;

        public List<uint> InputGroupInputList
        {
            get { return inputGroupInputList; }
            set { inputGroupInputList = value; }
        }

        /// <summary>
        /// Creates the coordinate and an empty member list, so a new group, or one XmlSerializer is
        /// about to fill, never holds null in either field.
        /// </summary>
        public InputGroup()
        {
            this.inputGroupGPSCoordinate = new GPSCoordinate();
            inputGroupInputList = new List<uint>();
        }

        /// <summary>
        /// Example: if this group's list holds 3 and 7, and 9 is later added to the copy, this
        /// group's list still holds only 3 and 7. The copy's list is rebuilt below instead of being
        /// shared.
        /// </summary>
        public object Clone()
        {
            InputGroup ig = (InputGroup)this.MemberwiseClone();

            ig.inputGroupGPSCoordinate = (GPSCoordinate)this.inputGroupGPSCoordinate.Clone();

            // Copying each entry into a new list gives a complete copy, because uint entries are
            // values. Keeping the reference that MemberwiseClone copied would make both groups
            // edit one list. If the list was set to null, the foreach throws.
            ig.inputGroupInputList = new List<uint>();
            foreach (uint t in this.inputGroupInputList)
            {
                ig.inputGroupInputList.Add(t);
            }

            return ig;
        }
    }

    /// <summary>
    /// Output record with location, map placement, polarity, signal type, active time, start mode
    /// and three flags. Only the GPS coordinate is a nested object that Clone replaces.
    /// </summary>
    [XmlInclude(typeof(OutputPolarity))]
    [XmlInclude(typeof(GPSCoordinate))]
    public class Output : ICloneable
    {
        private uint outputUID;

        public uint OutputUID
        {
            get { return outputUID; }
            set { outputUID = value; }
        }

        private Boolean outputActive;

        public Boolean OutputActive
        {
            get { return outputActive; }
            set { outputActive = value; }
        }

        private string outputName;

        public string OutputName
        {
            get { return outputName; }
            set { outputName = value; }
        }

        private uint outputNumber;

        public uint OutputNumber
        {
            get { return outputNumber; }
            set { outputNumber = value; }
        }

        private Boolean outputForeignDevice;

        public Boolean OutputForeignDevice
        {
            get { return outputForeignDevice; }
            set { outputForeignDevice = value; }
        }

        private string outputForeignID;

        public string OutputForeignID
        {
            get { return outputForeignID; }
            set { outputForeignID = value; }
        }

        private Boolean outputOwnLocation;

        public Boolean OutputOwnLocation
        {
            get { return outputOwnLocation; }
            set { outputOwnLocation = value; }
        }

        private string outputLocationCity;

        public string OutputLocationCity
        {
            get { return outputLocationCity; }
            set { outputLocationCity = value; }
        }

        private string outputLocationStreat;

        public string OutputLocationStreat
        {
            get { return outputLocationStreat; }
            set { outputLocationStreat = value; }
        }

        private string outputLocationHouseNumber;

        public string OutputLocationHouseNumber
        {
            get { return outputLocationHouseNumber; }
            set { outputLocationHouseNumber = value; }
        }

        private GPSCoordinate outputGPSCoordinate;

        public GPSCoordinate OutputGPSCoordinate
        {
            get { return outputGPSCoordinate; }
            set { outputGPSCoordinate = value; }
        }

        private float outputXPos;

        public float OutputXPos
        {
            get { return outputXPos; }
            set { outputXPos = value; }
        }

        private float outputYPos;

        public float OutputYPos
        {
            get { return outputYPos; }
            set { outputYPos = value; }
        }

        private float outputHeading;

        public float OutputHeading
        {
            get { return outputHeading; }
            set { outputHeading = value; }
        }

        private float outputRotation;

        public float OutputRotation
        {
            get { return outputRotation; }
            set { outputRotation = value; }
        }

        private OutputPolarity outputPolarity;

        public OutputPolarity OutputPolarity
        {
            get { return outputPolarity; }
            set { outputPolarity = value; }
        }

        private OutputSignalType outputSignalType;

        public OutputSignalType OutputSignalType
        {
            get { return outputSignalType; }
            set { outputSignalType = value; }
        }

        /// <summary>
        /// Stored as a plain int. This class sets no unit or range for it and does not check its
        /// value; Clone copies it unchanged.
        /// </summary>
        private int outputActiveTime;

        public int OutputActiveTime
        {
            get { return outputActiveTime; }
            set { outputActiveTime = value; }
        }

        private DeviceStartMode outputStartMode;

        public DeviceStartMode OutputStartMode
        {
            get { return outputStartMode; }
            set { outputStartMode = value; }
        }

        private Boolean outputChangeInfoMessage;

        public Boolean OutputChangeInfoMessage
        {
            get { return outputChangeInfoMessage; }
            set { outputChangeInfoMessage = value; }
        }

        private Boolean outputCentralAlarm;

        public Boolean OutputCentralAlarm
        {
            get { return outputCentralAlarm; }
            set { outputCentralAlarm = value; }
        }


        private Boolean outputChangeDBEntry;

        public Boolean OutputChangeDBEntry
        {
            get { return outputChangeDBEntry; }
            set { outputChangeDBEntry = value; }
        }

        /// <summary>
        /// Only the coordinate is created here. Strings stay null and numbers and flags keep their
        /// default values until a caller or XmlSerializer sets them.
        /// </summary>
        public Output()
        {
            this.outputGPSCoordinate = new GPSCoordinate();
        }

        /// <summary>
        /// Only the coordinate is replaced. Every other field, including polarity, signal type and
        /// start mode, stays as MemberwiseClone copied it.
        /// </summary>
        public object Clone()
        {
            Output o = (Output)this.MemberwiseClone();

            // Without this step the copy and the original would share one GPSCoordinate, and
            // moving one would move both. A null coordinate makes this line throw.
            o.outputGPSCoordinate = (GPSCoordinate)this.outputGPSCoordinate.Clone();

            return o;
        }
    }

    /// <summary>
    /// Output group record that mirrors InputGroup field for field. It holds its members as a uint
    /// list and deep-copies that list and its coordinate in Clone.
    /// </summary>
    [XmlInclude(typeof(GPSCoordinate))]
    public class OutputGroup : ICloneable
    {
        private uint outputGroupUID;

        public uint OutputGroupUID
        {
            get { return outputGroupUID; }
            set { outputGroupUID = value; }
        }

        private Boolean outputGroupActive;

        public Boolean OutputGroupActive
        {
            get { return outputGroupActive; }
            set { outputGroupActive = value; }
        }

        private string outputGroupName;

        public string OutputGroupName
        {
            get { return outputGroupName; }
            set { outputGroupName = value; }
        }

        private uint outputGroupNumber;

        public uint OutputGroupNumber
        {
            get { return outputGroupNumber; }
            set { outputGroupNumber = value; }
        }

        private Boolean outputGroupGroupOwnLocation;

        public Boolean OutputGroupOwnLocation
        {
            get { return outputGroupGroupOwnLocation; }
            set { outputGroupGroupOwnLocation = value; }
        }

        private string outputGroupLocationCity;

        public string OutputGroupLocationCity
        {
            get { return outputGroupLocationCity; }
            set { outputGroupLocationCity = value; }
        }

        private string outputGroupLocationStreat;

        public string OutputGroupLocationStreat
        {
            get { return outputGroupLocationStreat; }
            set { outputGroupLocationStreat = value; }
        }

        private string outputGroupLocationHouseNumber;

        public string OutputGroupLocationHouseNumber
        {
            get { return outputGroupLocationHouseNumber; }
            set { outputGroupLocationHouseNumber = value; }
        }

        private GPSCoordinate outputGroupGPSCoordinate;

        public GPSCoordinate OutputGroupGPSCoordinate
        {
            get { return outputGroupGPSCoordinate; }
            set { outputGroupGPSCoordinate = value; }
        }

        private float outputGroupXPos;

        public float OutputGroupXPos
        {
            get { return outputGroupXPos; }
            set { outputGroupXPos = value; }
        }

        private float outputGroupYPos;

        public float OutputGroupYPos
        {
            get { return outputGroupYPos; }
            set { outputGroupYPos = value; }
        }

        private float outputGroupHeading;

        public float OutputGroupHeading
        {
            get { return outputGroupHeading; }
            set { outputGroupHeading = value; }
        }

        private float outputGroupRotation;

        public float OutputGroupRotation
        {
            get { return outputGroupRotation; }
            set { outputGroupRotation = value; }
        }

        /// <summary>
        /// Owned by the group: the constructor creates it, and Clone replaces it with a new list
        /// holding the same values.
        /// </summary>
        private List<uint> outputGroupOutputList;

        public List<uint> OutputGroupOutputList
        {
            get { return outputGroupOutputList; }
            set { outputGroupOutputList = value; }
        }

        /// <summary>
        /// Creates the coordinate and an empty output list before any properties are set, so Clone
        /// can read both without a null check on a newly built group.
        /// </summary>
        public OutputGroup()
        {
            this.outputGroupGPSCoordinate = new GPSCoordinate();
            outputGroupOutputList = new List<uint>();
        }

        /// <summary>
        /// Example: cloning a group whose list holds 4 gives a copy with its own list holding 4.
        /// Clearing the copy's list leaves this group's list with 4.
        /// </summary>
        public object Clone()
        {
            OutputGroup og = (OutputGroup)this.MemberwiseClone();

            og.outputGroupGPSCoordinate = (GPSCoordinate)this.outputGroupGPSCoordinate.Clone();

            // A new list is filled element by element. Because uint entries are values, the result
            // shares nothing with this group's list.
            og.outputGroupOutputList = new List<uint>();
            foreach (uint t in this.outputGroupOutputList)
            {
                og.outputGroupOutputList.Add(t);
            }

            return og;
        }
    }

    /// <summary>
    /// Settings for door events: active flag, name, priority, timer values, a weekly-schedule
    /// value, and five EventAction lists keyed by door event. Clone copies each list and each
    /// action in it.
    /// </summary>
    [XmlInclude(typeof(EventProfilePrior))]
    [XmlInclude(typeof(EventAction))]
    public class DoorEventProfile : ICloneable
    {
        private Boolean eventProfileActive;

        public Boolean EventProfileActive
        {
            get { return eventProfileActive; }
            set { eventProfileActive = value; }
        }

        private string eventProfileName;

        public string EventProfileName
        {
            get { return eventProfileName; }
            set { eventProfileName = value; }
        }

        private EventProfilePrior eventProfilePriority;

        public EventProfilePrior EventProfilePriority
        {
            get { return eventProfilePriority; }
            set { eventProfilePriority = value; }
        }

        private Boolean eventAutomaticTimer;

        public Boolean EventAutomaticTimer
        {
            get { return eventAutomaticTimer; }
            set { eventAutomaticTimer = value; }
        }

        /// <summary>
        /// Stored as given. Nothing in this class relates it to EventAutomaticTimer or
        /// EventTimerControlled, and zero or negative values are accepted.
        /// </summary>
        private int eventTimeSeconds;

        public int EventTimeSeconds
        {
            get { return eventTimeSeconds; }
            set { eventTimeSeconds = value; }
        }

        private Boolean eventTimerControlled;

        public Boolean EventTimerControlled
        {
            get { return eventTimerControlled; }
            set { eventTimerControlled = value; }
        }

        /// <summary>
        /// Plain uint copied as a value by Clone. This class does not check it against any other
        /// record.
        /// </summary>
        private uint eventWeeklyScheduleUID;

        public uint EventWeeklyScheduleUID
        {
            get { return eventWeeklyScheduleUID; }
            set { eventWeeklyScheduleUID = value; }
        }

        /// <summary>
        /// Each of the five action lists belongs to this profile. The constructor creates all five
        /// empty, and Clone rebuilds all five.
        /// </summary>
        private List<EventAction> eventDoorOpenedList;

        public List<EventAction> EventDoorOpenedList
        {
            get { return eventDoorOpenedList; }
            set { eventDoorOpenedList = value; }
        }

        private List<EventAction> eventDoorClosedList;

        public List<EventAction> EventDoorClosedList
        {
            get { return eventDoorClosedList; }
            set { eventDoorClosedList = value; }
        }

        private List<EventAction> eventDoorTamperList;

        public List<EventAction> EventDoorTamperList
        {
            get { return eventDoorTamperList; }
            set { eventDoorTamperList = value; }
        }

        private List<EventAction> eventDoorFaultList;

        public List<EventAction> EventDoorFaultList
        {
            get { return eventDoorFaultList; }
            set { eventDoorFaultList = value; }
        }

        private List<EventAction> eventDoorAlarmList;

        public List<EventAction> EventDoorAlarmList
        {
            get { return eventDoorAlarmList; }
            set { eventDoorAlarmList = value; }
        }

        /// <summary>
        /// All five lists start empty rather than null. This lets callers add actions at once and
        /// lets Clone iterate each list without a null check.
        /// </summary>
        public DoorEventProfile()
        {
            this.eventDoorOpenedList = new List<EventAction>();
            this.eventDoorClosedList = new List<EventAction>();
            this.eventDoorAlarmList = new List<EventAction>();
            this.eventDoorTamperList = new List<EventAction>();
            this.eventDoorFaultList = new List<EventAction>();
        }

        /// <summary>
        /// Each list is rebuilt with clones of its actions. Example: with two actions in the opened
        /// list and none in the others, the copy gets a new opened list holding two new EventAction
        /// objects, plus four new empty lists. The order of actions within each list is kept.
        /// </summary>
        public object Clone()
        {
            DoorEventProfile dep = (DoorEventProfile)this.MemberwiseClone();

            // Creating a new list alone would not be enough. Adding the same EventAction objects
            // would still let an edit to an action in the copy show up in the original, which is
            // why ea.Clone is called for each one.
            dep.eventDoorOpenedList = new List<EventAction>();
            foreach (EventAction ea in this.eventDoorOpenedList)
            {
                dep.eventDoorOpenedList.Add((EventAction)ea.Clone());
            }

            dep.eventDoorClosedList = new List<EventAction>();
            foreach (EventAction ea in this.eventDoorClosedList)
            {
                dep.eventDoorClosedList.Add((EventAction)ea.Clone());
            }

            dep.eventDoorAlarmList = new List<EventAction>();
            foreach (EventAction ea in this.eventDoorAlarmList)
            {
                dep.eventDoorAlarmList.Add((EventAction)ea.Clone());
            }

            dep.eventDoorTamperList = new List<EventAction>();
            foreach (EventAction ea in this.eventDoorTamperList)
            {
                dep.eventDoorTamperList.Add((EventAction)ea.Clone());
            }

            dep.eventDoorFaultList = new List<EventAction>();
            foreach (EventAction ea in this.eventDoorFaultList)
            {
                dep.eventDoorFaultList.Add((EventAction)ea.Clone());
            }

            return dep;
        }
    }

    /// <summary>
    /// Door record with location, placement, start mode, a uint camera list and an event profile.
    /// Clone copies the coordinate, the list and the profile, down to the profile's individual
    /// actions.
    /// </summary>
    [XmlInclude(typeof(GPSCoordinate))]
    [XmlInclude(typeof(DoorEventProfile))]
    [XmlInclude(typeof(DeviceStartMode))]
    public class Door : ICloneable
    {
        private uint doorUID;

        public uint DoorUID
        {
            get { return doorUID; }
            set { doorUID = value; }
        }

        /// <summary>
        /// String identifier kept alongside DoorUID. Clone copies both, and nothing in this class
        /// keeps them consistent with each other.
        /// </summary>
        private string doorToken;

        public string DoorToken
        {
            get { return doorToken; }
            set { doorToken = value; }
        }

        private Boolean doorActive;

        public Boolean DoorActive
        {
            get { return doorActive; }
            set { doorActive = value; }
        }

        private string doorName;

        public string DoorName
        {
            get { return doorName; }
            set { doorName = value; }
        }

        private uint doorNumber;

        public uint DoorNumber
        {
            get { return doorNumber; }
            set { doorNumber = value; }
        }

        private Boolean doorOwnLocation;

        public Boolean DoorOwnLocation
        {
            get { return doorOwnLocation; }
            set { doorOwnLocation = value; }
        }

        private string doorLocationCity;

        public string DoorLocationCity
        {
            get { return doorLocationCity; }
            set { doorLocationCity = value; }
        }

        private string doorLocationStreat;

        public string DoorLocationStreat
        {
            get { return doorLocationStreat; }
            set { doorLocationStreat = value; }
        }

        private string doorLocationHouseNumber;

        public string DoorLocationHouseNumber
        {
            get { return doorLocationHouseNumber; }
            set { doorLocationHouseNumber = value; }
        }

        private GPSCoordinate doorGPSCoordinate;

        public GPSCoordinate DoorGPSCoordinate
        {
            get { return doorGPSCoordinate; }
            set { doorGPSCoordinate = value; }
        }

        private float doorXPos;

        public float DoorXPos
        {
            get { return doorXPos; }
            set { doorXPos = value; }
        }

        private float doorYPos;

        public float DoorYPos
        {
            get { return doorYPos; }
            set { doorYPos = value; }
        }

        private float doorHeading;

        public float DoorHeading
        {
            get { return doorHeading; }
            set { doorHeading = value; }
        }

        private float doorRotation;

        public float DoorRotation
        {
            get { return doorRotation; }
            set { doorRotation = value; }
        }

        private Boolean doorLevelSensitiv;

        public Boolean DoorLevelSensitiv
        {
            get { return doorLevelSensitiv; }
            set { doorLevelSensitiv = value; }
        }

        private DeviceStartMode doorStartMode;

        public DeviceStartMode DoorStartMode
        {
            get { return doorStartMode; }
            set { doorStartMode = value; }
        }

        /// <summary>
        /// Camera entries are plain uint values. The door owns this list, so Clone builds a
        /// separate list for the copy.
        /// </summary>
        private List<uint> doorCameraList;

        public List<uint> DoorCameraList
        {
            get { return doorCameraList; }
            set { doorCameraList = value; }
        }

        /// <summary>
        /// The constructor creates this profile, so Clone can call its Clone on any newly built
        /// door. A profile set to null makes Door.Clone throw.
        /// </summary>
        private DoorEventProfile doorEventProfile;

        public DoorEventProfile DoorEventProfile
        {
            get { return doorEventProfile; }
            set { doorEventProfile = value; }
        }

        /// <summary>
        /// Creates the coordinate, an empty camera list and a profile whose five action lists are
        /// empty. Everything Clone reads is therefore present on a new door.
        /// </summary>
        public Door()
        {
            this.doorGPSCoordinate = new GPSCoordinate();
            this.doorCameraList = new List<uint>();
            this.doorEventProfile = new DoorEventProfile();
        }

        /// <summary>
        /// Example: cloning a door with cameras 1 and 2 and one alarm action gives a copy with its
        /// own list holding 1 and 2 and its own profile with a cloned alarm action. Changing either
        /// door's camera list or actions leaves the other door unchanged.
        /// </summary>
        public object Clone()
        {
            Door d = (Door)this.MemberwiseClone();

            d.doorGPSCoordinate = (GPSCoordinate)this.doorGPSCoordinate.Clone();

            d.doorCameraList = new List<uint>();
            foreach (uint t in this.doorCameraList)
            {
                d.doorCameraList.Add(t);
            }

            // DoorEventProfile.Clone clones every action in the profile's five lists, so this
            // single call deep-copies the whole event setup.
            d.doorEventProfile = (DoorEventProfile)this.doorEventProfile.Clone();

            return d;
        }
    }

    /// <summary>
    /// Event settings for an access point, shaped like DoorEventProfile but with only two action
    /// lists, one for granted and one for denied access.
    /// </summary>
    [XmlInclude(typeof(EventProfilePrior))]
    [XmlInclude(typeof(EventAction))]
    public class AccessPointEventProfile : ICloneable
    {
        private Boolean eventProfileActive;

        public Boolean EventProfileActive
        {
            get { return eventProfileActive; }
            set { eventProfileActive = value; }
        }

        private string eventProfileName;

        public string EventProfileName
        {
            get { return eventProfileName; }
            set { eventProfileName = value; }
        }

        private EventProfilePrior eventProfilePriority;

        public EventProfilePrior EventProfilePriority
        {
            get { return eventProfilePriority; }
            set { eventProfilePriority = value; }
        }

        private Boolean eventAutomaticTimer;

        public Boolean EventAutomaticTimer
        {
            get { return eventAutomaticTimer; }
            set { eventAutomaticTimer = value; }
        }

        private int eventTimeSeconds;

        public int EventTimeSeconds
        {
            get { return eventTimeSeconds; }
            set { eventTimeSeconds = value; }
        }

        private Boolean eventTimerControlled;

        public Boolean EventTimerControlled
        {
            get { return eventTimerControlled; }
            set { eventTimerControlled = value; }
        }

        private uint eventWeeklyScheduleUID;

        public uint EventWeeklyScheduleUID
        {
            get { return eventWeeklyScheduleUID; }
            set { eventWeeklyScheduleUID = value; }
        }

        /// <summary>
        /// Both lists are owned by the profile. They are created empty in the constructor and
        /// rebuilt with cloned actions in Clone.
        /// </summary>
        private List<EventAction> eventAccessGrantedList;

        public List<EventAction> EventAccessGrantedList
        {
            get { return eventAccessGrantedList; }
            set { eventAccessGrantedList = value; }
        }

        private List<EventAction> eventAccessDeniedList;

        public List<EventAction> EventAccessDeniedList
        {
            get { return eventAccessDeniedList; }
            set { eventAccessDeniedList = value; }
        }

        /// <summary>
        /// Both lists start empty, not null, so Clone and callers can iterate or add to them
        /// without checks.
        /// </summary>
        public AccessPointEventProfile()
        {
            this.eventAccessGrantedList = new List<EventAction>();
            this.eventAccessDeniedList = new List<EventAction>();
        }

        /// <summary>
        /// Each list is replaced by a new list of cloned actions in the same order. Example: two
        /// granted actions and one denied action become three new EventAction objects split the
        /// same way.
        /// </summary>
        public object Clone()
        {
            AccessPointEventProfile apep = (AccessPointEventProfile)this.MemberwiseClone();

            apep.eventAccessGrantedList = new List<EventAction>();
            foreach (EventAction ea in this.eventAccessGrantedList)
            {
                apep.eventAccessGrantedList.Add((EventAction)ea.Clone());
            }

            apep.eventAccessDeniedList = new List<EventAction>();
            foreach (EventAction ea in this.eventAccessDeniedList)
            {
                apep.eventAccessDeniedList.Add((EventAction)ea.Clone());
            }

            return apep;
        }
    }

    /// <summary>
    /// Access point record. Besides location and placement, it refers to a door and to two areas
    /// through uint values and token strings, and it holds a uint camera list and its own event
    /// profile.
    /// </summary>
    [XmlInclude(typeof(GPSCoordinate))]
    [XmlInclude(typeof(AccessPointEventProfile))]
    public class AccessPoint : ICloneable
    {
        private uint accessPointUID;

        public uint AccessPointUID
        {
            get { return accessPointUID; }
            set { accessPointUID = value; }
        }

        private string accessPointToken;

        public string AccessPointToken
        {
            get { return accessPointToken; }
            set { accessPointToken = value; }
        }

        private Boolean accessPointActive;

        public Boolean AccessPointActive
        {
            get { return accessPointActive; }
            set { accessPointActive = value; }
        }

        private string accessPointName;

        public string AccessPointName
        {
            get { return accessPointName; }
            set { accessPointName = value; }
        }

        private uint accessPointNumber;

        public uint AccessPointNumber
        {
            get { return accessPointNumber; }
            set { accessPointNumber = value; }
        }

        private Boolean accessPointOwnLocation;

        public Boolean AccessPointOwnLocation
        {
            get { return accessPointOwnLocation; }
            set { accessPointOwnLocation = value; }
        }

        private string accessPointLocationCity;

        public string AccessPointLocationCity
        {
            get { return accessPointLocationCity; }
            set { accessPointLocationCity = value; }
        }

        private string accessPointLocationStreat;

        public string AccessPointLocationStreat
        {
            get { return accessPointLocationStreat; }
            set { accessPointLocationStreat = value; }
        }

        private string accessPointLocationHouseNumber;

        public string AccessPointLocationHouseNumber
        {
            get { return accessPointLocationHouseNumber; }
            set { accessPointLocationHouseNumber = value; }
        }

        private GPSCoordinate accessPointGPSCoordinate;

        public GPSCoordinate AccessPointGPSCoordinate
        {
            get { return accessPointGPSCoordinate; }
            set { accessPointGPSCoordinate = value; }
        }

        private float accessPointXPos;

        public float AccessPointXPos
        {
            get { return accessPointXPos; }
            set { accessPointXPos = value; }
        }

        private float accessPointYPos;

        public float AccessPointYPos
        {
            get { return accessPointYPos; }
            set { accessPointYPos = value; }
        }

        private float accessPointHeading;

        public float AccessPointHeading
        {
            get { return accessPointHeading; }
            set { accessPointHeading = value; }
        }

        private float accessPointRotation;

        public float AccessPointRotation
        {
            get { return accessPointRotation; }
            set { accessPointRotation = value; }
        }

        private DeviceStartMode accessPointStartMode;

        public DeviceStartMode AccessPointStartMode
        {
            get { return accessPointStartMode; }
            set { accessPointStartMode = value; }
        }

        private List<uint> accessPointCameraList;

        public List<uint> AccessPointCameraList
        {
            get { return accessPointCameraList; }
            set { accessPointCameraList = value; }
        }

        /// <summary>
        /// The door is given by a uint value and a token string. These are separate fields, and
        /// nothing here keeps them consistent with each other or with any Door object.
        /// </summary>
        private uint accessPointDoorUID;

        public uint AccessPointDoorUID
        {
            get { return accessPointDoorUID; }
            set { accessPointDoorUID = value; }
        }

        private string accessPointDoorToken;

        public string AccessPointDoorToken
        {
            get { return accessPointDoorToken; }
            set { accessPointDoorToken = value; }
        }

        /// <summary>
        /// The from-area and to-area are each stored as a uint and a token. Clone copies all four
        /// as values, so the copy refers to the same areas.
        /// </summary>
        private uint accessPointAreaFromUID;

        public uint AccessPointAreaFromUID
        {
            get { return accessPointAreaFromUID; }
            set { accessPointAreaFromUID = value; }
        }

        private string accessPointAreaFromToken;

        public string AccessPointAreaFromToken
        {
            get { return accessPointAreaFromToken; }
            set { accessPointAreaFromToken = value; }
        }

        private uint accessPointAreaToUID;

        public uint AccessPointAreaToUID
        {
            get { return accessPointAreaToUID; }
            set { accessPointAreaToUID = value; }
        }

        private string accessPointAreaToToken;

        public string AccessPointAreaToToken
        {
            get { return accessPointAreaToToken; }
            set { accessPointAreaToToken = value; }
        }

        private AccessPointEventProfile accessPointEventProfile;

        public AccessPointEventProfile AccessPointEventProfile
        {
            get { return accessPointEventProfile; }
            set { accessPointEventProfile = value; }
        }

        /// <summary>
        /// Creates the coordinate, an empty camera list and an event profile with two empty action
        /// lists, which Clone then reads without null checks.
        /// </summary>
        public AccessPoint()
        {
            this.accessPointGPSCoordinate = new GPSCoordinate();
            this.accessPointCameraList = new List<uint>();
            this.accessPointEventProfile = new AccessPointEventProfile();
        }

        /// <summary>
        /// The coordinate, camera list and event profile are replaced with copies. The door and
        /// area references are uint values and strings, so MemberwiseClone already copied them.
        /// </summary>
        public object Clone()
        {
            AccessPoint ap = (AccessPoint)this.MemberwiseClone();

            ap.accessPointGPSCoordinate = (GPSCoordinate)this.accessPointGPSCoordinate.Clone();

            ap.accessPointCameraList = new List<uint>();
            foreach (uint t in this.accessPointCameraList)
            {
                ap.accessPointCameraList.Add(t);
            }

            // AccessPointEventProfile.Clone clones every granted and denied action, so the copy's
            // actions can be edited without changing this access point's actions.
            ap.accessPointEventProfile = (AccessPointEventProfile)this.accessPointEventProfile.Clone();

            return ap;
        }
    }

    /// <summary>
    /// Small area record with a uint value, a token, an active flag, a name and a number. Unlike
    /// the other records here, it has no nested objects or lists.
    /// </summary>
    public class AreaInfo : ICloneable
    {
        private uint areaUID;
        public uint AreaUID
        {
            get { return areaUID; }
            set { areaUID = value; }
        }

        private string areaToken;
        public string AreaToken
        {
            get { return areaToken; }
            set { areaToken = value; }
        }

        private bool areaActive;
        public bool AreaActive
        {
            get { return areaActive; }
            set { areaActive = value; }
        }

        private string areaName;
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        private uint areaNumber;
        public uint AreaNumber
        {
            get { return areaNumber; }
            set { areaNumber = value; }
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create instances. This one sets
        /// nothing, so numbers start at zero, the flag at false and strings at null.
        /// </summary>
        public AreaInfo()
        {

        }

        /// <summary>
        /// MemberwiseClone alone gives a full copy here, because all five fields are uint, bool or
        /// string values, and a string cannot be changed in place.
        /// </summary>
        public object Clone()
        {
            AreaInfo ai = (AreaInfo)this.MemberwiseClone();

            return ai;
        }
    }
}
