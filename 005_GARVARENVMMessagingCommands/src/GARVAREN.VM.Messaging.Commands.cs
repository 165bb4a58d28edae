/*
 * Carries data between parts of the program as plain serializable objects: service path sets,
 * client settings, a smart-search configuration built from points, rectangles, polygons and
 * crosses, door tamper and fault reports, and PC, process, network and disk monitoring snapshots.
 * Every type is marked Serializable, and the types hold no logic beyond constructors, accessors
 * and cloning. Objects nest inside one another: SmartSearchConfiguration owns lists and shapes of
 * the smart-search types, PCMonitorData owns lists of NetworkAdapterLoad and ProcessLoad, and
 * NetworkMonitor owns a list of IPAddressInformation. Most Clone methods are shallow
 * MemberwiseClone copies. PCMonitorData and NetworkMonitor instead rebuild their lists so that a
 * clone does not share them with its source.
 */
namespace GARVAREN.VM.Messaging.Commands {
    
    
    /// <summary>
    /// Holds six service path strings that cannot change after construction. The fields are private
    /// and the properties only have getters, so the constructor is the only place where values
    /// enter. Field-based serialization enabled by the Serializable attribute copies the private
    /// fields directly. Nothing checks the strings, so any of them may be null or empty, and
    /// callers must handle that.
    /// </summary>
    [System.SerializableAttribute()]
    public class ServicePaths {
        
        private string deviceMgmtServicePath;
        
        private string deviceIOServicePath;
        
        private string ptzServicePath;
        
        private string mediaServicePath;
        
        private string eventServicePath;
        
        private string media2ServicePath;
        
        /// <summary>
        /// Each getter returns the field exactly as the constructor stored it; no default path or
        /// fallback is substituted when the value is null.
        /// </summary>
        public string DeviceMgmtServicePath {
            get {
                return this.deviceMgmtServicePath;
            }
        }
        
        public string DeviceIOServicePath {
            get {
                return this.deviceIOServicePath;
            }
        }
        
        public string PtzServicePath {
            get {
                return this.ptzServicePath;
            }
        }
        
        public string MediaServicePath {
            get {
                return this.mediaServicePath;
            }
        }
        
        public string EventServicePath {
            get {
                return this.eventServicePath;
            }
        }
        
        public string Media2ServicePath {
            get {
                return this.media2ServicePath;
            }
        }
        
        /// <summary>
        /// Assigns the six arguments positionally to the matching fields. All parameters have the
        /// same string type, so swapping two arguments at a call site compiles silently and
        /// produces wrong paths.
        /// </summary>
        public ServicePaths(string deviceMgmtServicePath, string deviceIOServicePath, string ptzServicePath, string mediaServicePath, string eventServicePath, string media2ServicePath) {
            this.deviceMgmtServicePath = deviceMgmtServicePath;
            this.deviceIOServicePath = deviceIOServicePath;
            this.ptzServicePath = ptzServicePath;
            this.mediaServicePath = mediaServicePath;
            this.eventServicePath = eventServicePath;
            this.media2ServicePath = media2ServicePath;
        }
    }
    
    /// <summary>
    /// Holds one client's address, computer name, workstation ID and a settings string, all fixed
    /// at construction because only getters are exposed. The SettingXML value is kept as an opaque
    /// string; this type never parses or validates it.
    /// </summary>
    [System.SerializableAttribute()]
    public class ClientSetting {
        
        private string ipAdress;
        
        private string computerName;
        
        private string workStationID;
        
        private string settingXML;
        
        public string IPAdress {
            get {
                return this.ipAdress;
            }
        }
        
        public string ComputerName {
            get {
                return this.computerName;
            }
        }
        
        public string WorkStationID {
            get {
                return this.workStationID;
            }
        }
        
        public string SettingXML {
            get {
                return this.settingXML;
            }
        }
        
        /// <summary>
        /// Stores the four strings unchanged, nulls included; this is the only way to set them.
        /// </summary>
        public ClientSetting(string ipAdress, string computerName, string workStationID, string settingXML) {
            this.ipAdress = ipAdress;
            this.computerName = computerName;
            this.workStationID = workStationID;
            this.settingXML = settingXML;
        }
    }
    
    /// <summary>
    /// Aggregates the smart-search setup into one object graph: numeric parameters, variants,
    /// search zones given as polygons with holes, a list of points, two rectangles and two crosses.
    /// It has no ICloneable implementation, so copying a configuration means copying each member by
    /// hand. The XmlAttribute markings on the member types show that this graph is laid out for
    /// XmlSerializer. Simple numeric members become attributes, and nested objects and lists become
    /// child elements.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchConfiguration {
        
        /// <summary>
        /// A public field with an initializer. XmlSerializer creates the object through the
        /// parameterless constructor, so the field already holds this default before stored values
        /// are applied. A document without this element therefore keeps the default.
        /// </summary>
        public string Version = "4.1.0.1";
        
        /// <summary>
        /// Follows the same default-then-overwrite pattern as Version. A freshly built
        /// configuration carries this fixed timestamp until a caller or deserialization replaces
        /// it.
        /// </summary>
        public System.DateTime LastChange = new System.DateTime(2013, 5, 27);
        
        /// <summary>
        /// Parameters, Variants, SearchZones and PerspLine are settable lists. Assigning a list
        /// stores the caller's reference, so later edits to that list through either side show up
        /// in both.
        /// </summary>
        public System.Collections.Generic.List<SmartSearchParameter> Parameters { get; set; }
        public System.Collections.Generic.List<SmartSearchVariant> Variants { get; set; }
        public System.Collections.Generic.List<SmartSearchPolygonWithHoles> SearchZones { get; set; }
        public System.Collections.Generic.List<SmartSearchPoint> PerspLine { get; set; }
        /// <summary>
        /// The two rectangles and the two crosses are reference types. Their setters accept null,
        /// which replaces the non-null defaults the constructor creates.
        /// </summary>
        public SmartSearchRectangle MinFore { get; set; }
        public SmartSearchRectangle MinBack { get; set; }
        public SmartSearchCross Overcome { get; set; }
        public SmartSearchCross Velocity { get; set; }
        
        /// <summary>
        /// Fills every list and shape property so that a new configuration has no null members.
        /// Callers can then write, for example, config.Parameters.Add(new SmartSearchParameter(3,
        /// 0.5)) immediately. Removing any of these lines would make such calls throw
        /// NullReferenceException on a fresh object.
        /// </summary>
        public SmartSearchConfiguration() {
            Parameters = new System.Collections.Generic.List<SmartSearchParameter>();
            Variants = new System.Collections.Generic.List<SmartSearchVariant>();
            SearchZones = new System.Collections.Generic.List<SmartSearchPolygonWithHoles>();
            PerspLine = new System.Collections.Generic.List<SmartSearchPoint>();
            MinFore = new SmartSearchRectangle();
            MinBack = new SmartSearchRectangle();
            Overcome = new SmartSearchCross();
            Velocity = new SmartSearchCross();
        }
    }
    
    /// <summary>
    /// Pairs an integer ID with a double value. Both are value types, so a clone is fully
    /// independent of its source.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchParameter : System.ICloneable {
        
        /// <summary>
        /// XmlAttribute writes ID and Value as attributes of the parameter element rather than as
        /// child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Value { get; set; }
        
        /// <summary>
        /// The parameterless constructor is the one XmlSerializer uses. It yields ID 0 and Value 0,
        /// which are also what a missing attribute leaves in place.
        /// </summary>
        public SmartSearchParameter() {
            this.ID = 0;
            this.Value = 0;
        }
        
        public SmartSearchParameter(int id, double value) {
            this.ID = id;
            this.Value = value;
        }
        
        /// <summary>
        /// MemberwiseClone copies the two value-type properties. Changing the clone's Value, say
        /// from 0.5 to 1.0, leaves the source at 0.5.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Declares no members, so every instance carries no data. Its presence in the configuration's
    /// Variants list is the only information it conveys.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchVariant : System.ICloneable {
        
        public SmartSearchVariant() {
        }
        
        /// <summary>
        /// Returns a new empty instance of the runtime type through MemberwiseClone.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Combines one outer polygon with a list of polygons for holes. The constructor creates both,
    /// so neither is null on a new object.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchPolygonWithHoles : System.ICloneable {
        
        public SmartSearchPolygon Polygon { get; set; }
        public System.Collections.Generic.List<SmartSearchPolygon> Holes { get; set; }
        
        public SmartSearchPolygonWithHoles() {
            Polygon = new SmartSearchPolygon();
            Holes = new System.Collections.Generic.List<SmartSearchPolygon>();
        }
        
        /// <summary>
        /// The shallow copy shares the same Polygon object and the same Holes list with its source.
        /// Adding a hole to the clone's Holes therefore also adds it to the source's. Only
        /// assigning a new Polygon or Holes on the clone separates the two objects.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Stores a point as two unsigned 16-bit coordinates, serialized as X and Y attributes. A clone
    /// is independent because both members are value types.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchPoint : System.ICloneable {
        
        /// <summary>
        /// ushort limits each coordinate to 0 through 65535. Callers converting from int must cast,
        /// and an unchecked cast wraps: 65536 becomes 0 and -1 becomes 65535.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
         public ushort X { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Y { get; set; }
        
        public SmartSearchPoint() {
            this.X = 0;
            this.Y = 0;
        }
        
        /// <summary>
        /// Takes the coordinates as given, with no bounds or ordering check beyond the ushort range
        /// itself.
        /// </summary>
        public SmartSearchPoint(ushort x, ushort y) {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// Copies both coordinates by value, so moving the clone does not move the source point.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Holds four unsigned 16-bit bounds, written as attributes. The default constructor yields an
    /// all-zero rectangle.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchRectangle : System.ICloneable {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort XMin { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort YMin { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort XMax { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort YMax { get; set; }
        
        public SmartSearchRectangle() {
            this.XMin = 0;
            this.YMin = 0;
            this.XMax = 0;
            this.YMax = 0;
        }
        
        /// <summary>
        /// Stores the bounds exactly as passed. Nothing here requires XMin to be at most XMax or
        /// YMin to be at most YMax, so code reading the bounds cannot rely on that order.
        /// </summary>
        public SmartSearchRectangle(ushort xMin, ushort yMin, ushort xMax, ushort yMax) {
            this.XMin = xMin;
            this.YMin = yMin;
            this.XMax = xMax;
            this.YMax = yMax;
        }

        /// <summary>
        /// All four bounds are value types, so the clone can be changed without affecting the
        /// source.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }

    }

    /// <summary>
    /// Wraps a list of points and exposes an indexer over it. Points is a public settable list, so
    /// XmlSerializer writes it as child elements rather than attributes.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchPolygon : System.ICloneable {
        
        /// <summary>
        /// Passes straight through to Points. List&lt;T&gt; throws ArgumentOutOfRangeException when
        /// idx is negative or not below Points.Count, and the setter replaces the element at an
        /// existing position but cannot append.
        /// </summary>
        public SmartSearchPoint this[int idx] {
            get {
                return Points[idx];
            }
            set {
                 Points[idx] = value;
            }
        }
        public System.Collections.Generic.List<SmartSearchPoint> Points { get; set; }
        
        public SmartSearchPolygon() {
            Points = new System.Collections.Generic.List<SmartSearchPoint>();
        }
        
        /// <summary>
        /// The argument sets only the list's initial capacity, not its length. After new
        /// SmartSearchPolygon(4), Points.Count is still 0 and this[0] throws until points are
        /// added. A negative count makes the List constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public SmartSearchPolygon(int count) {
            Points = new System.Collections.Generic.List<SmartSearchPoint>(count);
        }
        
        /// <summary>
        /// The shallow copy shares the Points list and the point objects in it. Appending a point
        /// or moving an existing point through the clone changes the source polygon as well.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }

    }
    
    /// <summary>
    /// Describes a centre point plus four unsigned extents. Because of XmlAttribute, the extents
    /// are written as attributes and Center is written as a child element.
    /// </summary>
    [System.SerializableAttribute()]
    public class SmartSearchCross : System.ICloneable {
        
        /// <summary>
        /// Center is a reference and the setter accepts null. The parameterless constructor is what
        /// guarantees a non-null origin point.
        /// </summary>
        public SmartSearchPoint Center { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Up { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Down { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Left { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Right { get; set; }
        
        /// <summary>
        /// Places the centre at (0,0) with all four extents zero, so a new cross describes a single
        /// point at the origin.
        /// </summary>
        public SmartSearchCross() {
            this.Center = new SmartSearchPoint();
            this.Up = 0;
            this.Down = 0;
            this.Left = 0;
            this.Right = 0;
        }
        
        /// <summary>
        /// Stores the caller's center object itself, not a copy. Later changes to that point
        /// through the caller's reference move this cross's centre too.
        /// </summary>
        public SmartSearchCross(SmartSearchPoint center, ushort up, ushort down, ushort left, ushort right) {
            this.Center = center;
            this.Up = up;
            this.Down = down;
            this.Left = left;
            this.Right = right;
        }
        
        /// <summary>
        /// The copy shares its Center object with the source, so clone.Center.X = 10 also changes
        /// the source's centre. The four extents are copied by value.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Reports a door tamper condition as a reason string with an integer state. It has no
    /// parameterless constructor and no Clone. Both values stay mutable after construction through
    /// the setters.
    /// </summary>
    [System.SerializableAttribute()]
    public class DoorTamper {
        
        private string reason;
        
        /// <summary>
        /// A plain integer with no range check or mapping in this type. Interpreting the number is
        /// left to whatever code reads it.
        /// </summary>
        private int doorTamperState;
        
        public string Reason {
            get {
                return this.reason;
            }
            set {
                this.reason = value;
            }
        }
        
        public int DoorTamperState {
            get {
                return this.doorTamperState;
            }
            set {
                this.doorTamperState = value;
            }
        }
        
        /// <summary>
        /// Stores reason and state unchanged, null reason included.
        /// </summary>
        public DoorTamper(string reason, int doorTamperState) {
            this.reason = reason;
            this.doorTamperState = doorTamperState;
        }
    }
    
    /// <summary>
    /// Has the same shape as DoorTamper, a mutable reason and integer state with no parameterless
    /// constructor. It is kept as a separate type for fault reports.
    /// </summary>
    [System.SerializableAttribute()]
    public class DoorFault {
        
        private string reason;
        
        private int doorFaultState;
        
        public string Reason {
            get {
                return this.reason;
            }
            set {
                this.reason = value;
            }
        }
        
        public int DoorFaultState {
            get {
                return this.doorFaultState;
            }
            set {
                this.doorFaultState = value;
            }
        }
        
        /// <summary>
        /// Stores both values unchanged, with no validation of the state number.
        /// </summary>
        public DoorFault(string reason, int doorFaultState) {
            this.reason = reason;
            this.doorFaultState = doorFaultState;
        }
    }
    
    /// <summary>
    /// Pairs an adapter name with a float load figure. Nothing limits the figure to 0–100, so any
    /// float, including negative values or NaN, is stored.
    /// </summary>
    [System.SerializableAttribute()]
    public class NetworkAdapterLoad : System.ICloneable {
        
        private string networkAdapterName;
        
        private float networkAdapterLoadPercent;
        
        public string NetworkAdapterName {
            get {
                return this.networkAdapterName;
            }
            set {
                this.networkAdapterName = value;
            }
        }
        
        public float NetworkAdapterLoadPercent {
            get {
                return this.networkAdapterLoadPercent;
            }
            set {
                this.networkAdapterLoadPercent = value;
            }
        }
        
        /// <summary>
        /// This constructor is the only one, so every instance must be created with both values.
        /// </summary>
        public NetworkAdapterLoad(string networkAdapterName, float networkAdapterLoadPercent) {
            this.networkAdapterName = networkAdapterName;
            this.networkAdapterLoadPercent = networkAdapterLoadPercent;
        }
        
        /// <summary>
        /// The name is an immutable string and the load is a value type, so a memberwise copy is
        /// enough to make the clone independent. PCMonitorData.Clone relies on this when it copies
        /// its adapter list.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Records load figures for one process as unsigned integers plus a bitness flag and an integer
    /// state. All members are value types, so the shallow clone is a complete copy.
    /// </summary>
    [System.SerializableAttribute()]
    public class ProcessLoad : System.ICloneable {
        
        private uint processIdent;
        
        private uint processInstance;
        
        private int processMonitorState;
        
        private bool process64Bit;
        
        /// <summary>
        /// The percentage and megabyte fields are unsigned, so they cannot hold negative values. No
        /// check here keeps the percentages at or below 100.
        /// </summary>
        private uint cPULoadPercent;
        
        private uint memoryWorkingSetUsedMBytes;
        
        private uint memoryVirtualUsedMBytes;
        
        private uint memoryUsedPercent;
        
        private uint processHarddiskUsagePercent;
        
        public uint ProcessIdent {
            get {
                return this.processIdent;
            }
            set {
                this.processIdent = value;
            }
        }
        
        public uint ProcessInstance {
            get {
                return this.processInstance;
            }
            set {
                this.processInstance = value;
            }
        }
        
        public int ProcessMonitorState {
            get {
                return this.processMonitorState;
            }
            set {
                this.processMonitorState = value;
            }
        }
        
        public bool Process64Bit {
            get {
                return this.process64Bit;
            }
            set {
                this.process64Bit = value;
            }
        }
        
        public uint CPULoadPercent {
            get {
                return this.cPULoadPercent;
            }
            set {
                this.cPULoadPercent = value;
            }
        }
        
        public uint MemoryWorkingSetUsedMBytes {
            get {
                return this.memoryWorkingSetUsedMBytes;
            }
            set {
                this.memoryWorkingSetUsedMBytes = value;
            }
        }
        
        public uint MemoryVirtualUsedMBytes {
            get {
                return this.memoryVirtualUsedMBytes;
            }
            set {
                this.memoryVirtualUsedMBytes = value;
            }
        }
        
        public uint MemoryUsedPercent {
            get {
                return this.memoryUsedPercent;
            }
            set {
                this.memoryUsedPercent = value;
            }
        }
        
        public uint ProcessHarddiskUsagePercent {
            get {
                return this.processHarddiskUsagePercent;
            }
            set {
                this.processHarddiskUsagePercent = value;
            }
        }
        
        /// <summary>
        /// Assigns all nine arguments positionally. Several adjacent parameters share the uint
        /// type, so a swapped argument compiles without error.
        /// </summary>
        public ProcessLoad(uint processIdent, uint processInstance, int processMonitorState, bool process64Bit, uint cPULoadPercent, uint memoryWorkingSetUsedMBytes, uint memoryVirtualUsedMBytes, uint memoryUsedPercent, uint processHarddiskUsagePercent) {
            this.processIdent = processIdent;
            this.processInstance = processInstance;
            this.processMonitorState = processMonitorState;
            this.process64Bit = process64Bit;
            this.cPULoadPercent = cPULoadPercent;
            this.memoryWorkingSetUsedMBytes = memoryWorkingSetUsedMBytes;
            this.memoryVirtualUsedMBytes = memoryVirtualUsedMBytes;
            this.memoryUsedPercent = memoryUsedPercent;
            this.processHarddiskUsagePercent = processHarddiskUsagePercent;
        }
        
        /// <summary>
        /// The memberwise copy duplicates every field by value. PCMonitorData.Clone calls this for
        /// each element of its process list.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Snapshots one machine's state: names, address, integer state, three load figures, and lists
    /// of adapter and process loads. Clone copies the lists as well, so a cloned snapshot can be
    /// changed without touching the source.
    /// </summary>
    [System.SerializableAttribute()]
    public class PCMonitorData : System.ICloneable {
        
        private string windowsComputerName;
        
        private string vmSystemComputerName;
        
        private string vmSystemComputerIPAddress;
        
        private int pcMonitorState;
        
        private uint cPULoadPercent;
        
        private int physicalMemoryLoadPercent;
        
        private uint harddiscUsedPercent;
        
        /// <summary>
        /// Field initializers give both lists an empty value before any constructor body runs. This
        /// is why the four-argument constructor still leaves non-null lists.
        /// </summary>
        private System.Collections.Generic.List<NetworkAdapterLoad> networkAdapterLoadList = new System.Collections.Generic.List<NetworkAdapterLoad>();
        
        private System.Collections.Generic.List<ProcessLoad> processLoadList = new System.Collections.Generic.List<ProcessLoad>();

        public string WindowsComputerName {
            get {
                return this.windowsComputerName;
            }
            set {
                this.windowsComputerName = value;
            }
        }
        
        public string VMSystemComputerName {
            get {
                return this.vmSystemComputerName;
            }
            set {
                this.vmSystemComputerName = value;
            }
        }
        
        public string VMSystemComputerIPAddress {
            get {
                return this.vmSystemComputerIPAddress;
            }
            set {
                this.vmSystemComputerIPAddress = value;
            }
        }
        
        public int PCMonitorState {
            get {
                return this.pcMonitorState;
            }
            set {
                this.pcMonitorState = value;
            }
        }
        
        public uint CPULoadPercent {
            get {
                return this.cPULoadPercent;
            }
            set {
                this.cPULoadPercent = value;
            }
        }
        
        public int PhysicalMemoryLoadPercent {
            get {
                return this.physicalMemoryLoadPercent;
            }
            set {
                this.physicalMemoryLoadPercent = value;
            }
        }
        
        public uint HarddiscUsedPercent {
            get {
                return this.harddiscUsedPercent;
            }
            set {
                this.harddiscUsedPercent = value;
            }
        }
        
        /// <summary>
        /// The setter stores whatever list is assigned, null included. A null list here makes a
        /// later Clone throw NullReferenceException when its foreach reaches it.
        /// </summary>
        public System.Collections.Generic.List<NetworkAdapterLoad> NetworkAdapterLoadList {
            get {
                return this.networkAdapterLoadList;
            }
            set {
                this.networkAdapterLoadList = value;
            }
        }
        
        public System.Collections.Generic.List<ProcessLoad> ProcessLoadList {
            get {
                return this.processLoadList;
            }
            set {
                this.processLoadList = value;
            }
        }
        
        /// <summary>
        /// Keeps references to the caller's lists instead of copying them. Both the caller and this
        /// object then see the same lists, and the empty lists from the field initializers are
        /// discarded.
        /// </summary>
        public PCMonitorData(string windowsComputerName, string vmSystemComputerName, string vmSystemComputerIPAddress, int pcMonitorState, uint cPULoadPercent, int physicalMemoryLoadPercent, uint harddiscUsedPercent, System.Collections.Generic.List<NetworkAdapterLoad> networkAdapterLoadList, System.Collections.Generic.List<ProcessLoad> processLoadList) {
            this.windowsComputerName = windowsComputerName;
            this.vmSystemComputerName = vmSystemComputerName;
            this.vmSystemComputerIPAddress = vmSystemComputerIPAddress;
            this.pcMonitorState = pcMonitorState;
            this.cPULoadPercent = cPULoadPercent;
            this.physicalMemoryLoadPercent = physicalMemoryLoadPercent;
            this.harddiscUsedPercent = harddiscUsedPercent;
            this.networkAdapterLoadList = networkAdapterLoadList;
            this.processLoadList = processLoadList;
        }
        
        /// <summary>
        /// Sets only the identity and state. The CPU, memory and disk figures stay 0, and both
        /// lists stay empty from their initializers.
        /// </summary>
        public PCMonitorData(string windowsComputerName, string vmSystemComputerName, string vmSystemComputerIPAddress, int pcMonitorState) {
            this.windowsComputerName = windowsComputerName;
            this.vmSystemComputerName = vmSystemComputerName;
            this.vmSystemComputerIPAddress = vmSystemComputerIPAddress;
            this.pcMonitorState = pcMonitorState;
        }
        
        /// <summary>
        /// Starts from a memberwise copy, which copies the value fields and strings but shares the
        /// list references. The two blocks below then replace those lists.
        /// </summary>
        public object Clone() {
            PCMonitorData _clone = (PCMonitorData) this.MemberwiseClone();
            // Builds a new list and fills it with clones of each adapter load, so the clone shares
            // neither the list nor its elements with the source. For example, with two adapters
            // the clone gets a new list holding two new NetworkAdapterLoad objects. Setting a load
            // percent on one of them leaves the source unchanged. A null element makes
            // element.Clone() throw.
            _clone.networkAdapterLoadList = new System.Collections.Generic.List<NetworkAdapterLoad>();
            foreach(NetworkAdapterLoad element in this.networkAdapterLoadList) {
                _clone.networkAdapterLoadList.Add((NetworkAdapterLoad)element.Clone());  
            }
            // Repeats the same rebuild for process loads. Each ProcessLoad holds only value types,
            // so its own Clone already gives a fully separate element.
            _clone.processLoadList = new System.Collections.Generic.List<ProcessLoad>();
            foreach(ProcessLoad element in this.processLoadList) {
                _clone.processLoadList.Add((ProcessLoad)element.Clone());  
            }
            return _clone;
        }
    }
    
    /// <summary>
    /// Describes a machine's hardware and operating system as strings and numbers. Every field is a
    /// string or a value type, so the shallow clone is independent of its source.
    /// </summary>
    [System.SerializableAttribute()]
    public class PCInfo : System.ICloneable {
        
        private string windowsComputerName;
        
        private string vmSystemComputerName;
        
        private int pcMonitorState;
        
        private string cPU;
        
        private uint cPUCores;
        
        private uint cPUThreads;
        
        /// <summary>
        /// PhysicalMemory is an int, unlike the uint counts around it. The type itself constrains
        /// neither its sign nor its unit.
        /// </summary>
        private int physicalMemory;
        
        private string mainboard;
        
        private string graphicsHardware;
        
        private string graphicsDriverVersion;
        
        private string graphicsDriverDate;
        
        private string operatingSystem;
        
        private string operatingSystemVersion;
        
        private float systemCPU;
        
        private float systemMemoryFree;
        
        public string WindowsComputerName {
            get {
                return this.windowsComputerName;
            }
            set {
                this.windowsComputerName = value;
            }
        }
        
        public string VMSystemComputerName {
            get {
                return this.vmSystemComputerName;
            }
            set {
                this.vmSystemComputerName = value;
            }
        }
        
        public int PCMonitorState {
            get {
                return this.pcMonitorState;
            }
            set {
                this.pcMonitorState = value;
            }
        }
        
        public string CPU {
            get {
                return this.cPU;
            }
            set {
                this.cPU = value;
            }
        }
        
        public uint CPUCores {
            get {
                return this.cPUCores;
            }
            set {
                this.cPUCores = value;
            }
        }
        
        public uint CPUThreads {
            get {
                return this.cPUThreads;
            }
            set {
                this.cPUThreads = value;
            }
        }
        
        public int PhysicalMemory {
            get {
                return this.physicalMemory;
            }
            set {
                this.physicalMemory = value;
            }
        }
        
        public string Mainboard {
            get {
                return this.mainboard;
            }
            set {
                this.mainboard = value;
            }
        }
        
        public string GraphicsHardware {
            get {
                return this.graphicsHardware;
            }
            set {
                this.graphicsHardware = value;
            }
        }
        
        public string GraphicsDriverVersion {
            get {
                return this.graphicsDriverVersion;
            }
            set {
                this.graphicsDriverVersion = value;
            }
        }
        
        public string GraphicsDriverDate {
            get {
                return this.graphicsDriverDate;
            }
            set {
                this.graphicsDriverDate = value;
            }
        }
        
        public string OperatingSystem {
            get {
                return this.operatingSystem;
            }
            set {
                this.operatingSystem = value;
            }
        }
        
        public string OperatingSystemVersion {
            get {
                return this.operatingSystemVersion;
            }
            set {
                this.operatingSystemVersion = value;
            }
        }
        
        public float SystemCPU {
            get {
                return this.systemCPU;
            }
            set {
                this.systemCPU = value;
            }
        }
        
        public float SystemMemoryFree {
            get {
                return this.systemMemoryFree;
            }
            set {
                this.systemMemoryFree = value;
            }
        }
        
        /// <summary>
        /// Assigns fifteen positional arguments. Many neighbouring parameters share a type, so
        /// argument order at call sites must match this list exactly.
        /// </summary>
        public PCInfo(string windowsComputerName, string vmSystemComputerName, int pcMonitorState, string cPU, uint cPUCores, uint cPUThreads, int physicalMemory, string mainboard, string graphicsHardware, string graphicsDriverVersion, string graphicsDriverDate, string operatingSystem, string operatingSystemVersion, float systemCPU, float systemMemoryFree) {
            this.windowsComputerName = windowsComputerName;
            this.vmSystemComputerName = vmSystemComputerName;
            this.pcMonitorState = pcMonitorState;
            this.cPU = cPU;
            this.cPUCores = cPUCores;
            this.cPUThreads = cPUThreads;
            this.physicalMemory = physicalMemory;
            this.mainboard = mainboard;
            this.graphicsHardware = graphicsHardware;
            this.graphicsDriverVersion = graphicsDriverVersion;
            this.graphicsDriverDate = graphicsDriverDate;
            this.operatingSystem = operatingSystem;
            this.operatingSystemVersion = operatingSystemVersion;
            this.systemCPU = systemCPU;
            this.systemMemoryFree = systemMemoryFree;
        }
        
        /// <summary>
        /// Leaves every string null and every number zero. Callers that use this constructor fill
        /// the object afterwards through the setters.
        /// </summary>
        public PCInfo() {
        }
        
        /// <summary>
        /// Strings are immutable and the other members are value types, so the memberwise copy
        /// shares nothing that could be changed through either object.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Captures one process's counters: identity numbers, name, PID, float CPU and memory figures
    /// with their peaks, and uint handle and object counts. The shallow clone is independent
    /// because there are no mutable reference members.
    /// </summary>
    [System.SerializableAttribute()]
    public class ProcessMonitor : System.ICloneable {
        
        private uint processIdent;
        
        private uint processInstance;
        
        private string processName;
        
        private uint pID;
        
        private float cPU;
        
        private float memory;
        
        private float memoryPeak;
        
        /// <summary>
        /// The trailing underscore on private_ and virtual_ is needed because private and virtual
        /// are C# keywords. The public properties Private and Virtual wrap these fields.
        /// </summary>
        private float private_;
        
        private float privatePeak;
        
        private float virtual_;

        private float virtualPeak;
        
        private uint threads;
        
        private uint handles;
        
        private uint gdiObjects;
        
        private uint userObjects;
        
        public uint ProcessIdent {
            get {
                return this.processIdent;
            }
            set {
                this.processIdent = value;
            }
        }
        
        public uint ProcessInstance {
            get {
                return this.processInstance;
            }
            set {
                this.processInstance = value;
            }
        }
        
        public string ProcessName {
            get {
                return this.processName;
            }
            set {
                this.processName = value;
            }
        }
        
        public uint PID {
            get {
                return this.pID;
            }
            set {
                this.pID = value;
            }
        }
        
        public float CPU {
            get {
                return this.cPU;
            }
            set {
                this.cPU = value;
            }
        }
        
        public float Memory {
            get {
                return this.memory;
            }
            set {
                this.memory = value;
            }
        }
        
        public float MemoryPeak {
            get {
                return this.memoryPeak;
            }
            set {
                this.memoryPeak = value;
            }
        }
        
        public float Private {
            get {
                return this.private_;
            }
            set {
                this.private_ = value;
            }
        }
        
        public float PrivatePeak {
            get {
                return this.privatePeak;
            }
            set {
                this.privatePeak = value;
            }
        }
        
        public float Virtual {
            get {
                return this.virtual_;
            }
            set {
                this.virtual_ = value;
            }
        }
        
        public float VirtualPeak {
            get {
                return this.virtualPeak;
            }
            set {
                this.virtualPeak = value;
            }
        }
        
        public uint Threads {
            get {
                return this.threads;
            }
            set {
                this.threads = value;
            }
        }
        
        public uint Handles {
            get {
                return this.handles;
            }
            set {
                this.handles = value;
            }
        }
        
        public uint GdiObjects {
            get {
                return this.gdiObjects;
            }
            set {
                this.gdiObjects = value;
            }
        }
        
        public uint UserObjects {
            get {
                return this.userObjects;
            }
            set {
                this.userObjects = value;
            }
        }
        
        /// <summary>
        /// The parameters Private and Virtual are capitalized because the lowercase forms are
        /// keywords. They are assigned to private_ and virtual_ respectively.
        /// </summary>
        public ProcessMonitor(uint processIdent, uint processInstance, string processName, uint pID, float cPU, float memory, float memoryPeak, float Private, float privatePeak, float Virtual, float virtualPeak, uint threads, uint handles, uint gdiObjects, uint userObjects) {
            this.processIdent = processIdent;
            this.processInstance = processInstance;
            this.processName = processName;
            this.pID = pID;
            this.cPU = cPU;
            this.memory = memory;
            this.memoryPeak = memoryPeak;
            this.private_ = Private;
            this.privatePeak = privatePeak;
            this.virtual_ = Virtual;
            this.virtualPeak = virtualPeak;
            this.threads = threads;
            this.handles = handles;
            this.gdiObjects = gdiObjects;
            this.userObjects = userObjects;
        }
        
        /// <summary>
        /// Copies the fifteen fields. The string name is shared, but because strings cannot change,
        /// this has no effect on either object.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Describes one network interface: its identity, flags, integer type and status codes, speed,
    /// address and server lists, and traffic figures. Clone rebuilds all four lists so a cloned
    /// interface can be edited on its own.
    /// </summary>
    [System.SerializableAttribute()]
    public class NetworkMonitor : System.ICloneable {
        
        private string name;
        
        private string description;
        
        private string physicalAddress;
        
        private bool dHCPActivated;
        
        private int type;
        
        private int status;
        
        private float speed;
        
        /// <summary>
        /// The four list fields start empty from their initializers. The constructor then replaces
        /// them with the caller's lists.
        /// </summary>
        private System.Collections.Generic.List<IPAddressInformation> ipAddressList = new System.Collections.Generic.List<IPAddressInformation>();
        
        private System.Collections.Generic.List<string> gatewayList = new System.Collections.Generic.List<string>();

        private System.Collections.Generic.List<string> dHCPServerList = new System.Collections.Generic.List<string>();

        private System.Collections.Generic.List<string> dNSServerList = new System.Collections.Generic.List<string>();
        
        private float totalPercent;
        
        private float total;
        
        private float sent;
        
        private float received;
        
        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }
        
        public string Description {
            get {
                return this.description;
            }
            set {
                this.description = value;
            }
        }
        
        public string PhysicalAddress {
            get {
                return this.physicalAddress;
            }
            set {
                this.physicalAddress = value;
            }
        }
        
        public bool DHCPActivated {
            get {
                return this.dHCPActivated;
            }
            set {
                this.dHCPActivated = value;
            }
        }
        
        public int Type {
            get {
                return this.type;
            }
            set {
                this.type = value;
            }
        }
        
        public int Status {
            get {
                return this.status;
            }
            set {
                this.status = value;
            }
        }
        
        public float Speed {
            get {
                return this.speed;
            }
            set {
                this.speed = value;
            }
        }
        
        public System.Collections.Generic.List<IPAddressInformation> IPAddressList {
            get {
                return this.ipAddressList;
            }
            set {
                this.ipAddressList = value;
            }
        }
        
        public System.Collections.Generic.List<string> GatewayList {
            get {
                return this.gatewayList;
            }
            set {
                this.gatewayList = value;
            }
        }
        
        public System.Collections.Generic.List<string> DHCPServerList {
            get {
                return this.dHCPServerList;
            }
            set {
                this.dHCPServerList = value;
            }
        }
        
        public System.Collections.Generic.List<string> DNSServerList {
            get {
                return this.dNSServerList;
            }
            set {
                this.dNSServerList = value;
            }
        }
        
        public float TotalPercent {
            get {
                return this.totalPercent;
            }
            set {
                this.totalPercent = value;
            }
        }
        
        public float Total {
            get {
                return this.total;
            }
            set {
                this.total = value;
            }
        }
        
        public float Sent {
            get {
                return this.sent;
            }
            set {
                this.sent = value;
            }
        }
        
        public float Received {
            get {
                return this.received;
            }
            set {
                this.received = value;
            }
        }
		
        /// <summary>
        /// Stores references to the four lists the caller passes, so both sides share them and null
        /// lists are accepted. A null list makes Clone throw when it iterates that list.
        /// </summary>
        public NetworkMonitor(string name, string description, string physicalAddress, bool dHCPActivated, int type, int status, float speed, System.Collections.Generic.List<IPAddressInformation> ipAddressList, System.Collections.Generic.List<string> gatewayList, System.Collections.Generic.List<string> dHCPServerList, System.Collections.Generic.List<string> dNSServerList, float totalPercent, float total, float sent, float received) {
            this.name = name;
            this.description = description;
            this.physicalAddress = physicalAddress;
            this.dHCPActivated = dHCPActivated;
            this.type = type;
            this.status = status;
            this.speed = speed;
            this.ipAddressList = ipAddressList;
            this.gatewayList = gatewayList;
            this.dHCPServerList = dHCPServerList;
            this.dNSServerList = dNSServerList;
            this.totalPercent = totalPercent;
            this.total = total;
            this.sent = sent;
            this.received = received;
        }
		
        /// <summary>
        /// Starts from a memberwise copy, then replaces each shared list reference with a new list.
        /// </summary>
        public object Clone() {
            NetworkMonitor _clone = (NetworkMonitor) this.MemberwiseClone();
            // Copies the address list one element at a time through IPAddressInformation.Clone.
            // The new entries can then be edited without touching the source. A null element makes
            // this loop throw NullReferenceException.
            _clone.ipAddressList = new System.Collections.Generic.List<IPAddressInformation>();
            foreach(IPAddressInformation element in this.ipAddressList) {
                _clone.ipAddressList.Add((IPAddressInformation)element.Clone());  
            }
            // For the three string lists, the new list holds the same string instances. This is
            // enough for independence because strings are immutable. The (string) cast changes
            // nothing, and null strings are copied as null. The DHCP and DNS blocks below repeat
            // this pattern.
            _clone.gatewayList = new System.Collections.Generic.List<string>();
            foreach(string element in this.gatewayList) {
                _clone.gatewayList.Add((string)element);  
            }
            _clone.dHCPServerList = new System.Collections.Generic.List<string>();
            foreach(string element in this.dHCPServerList) {
                _clone.dHCPServerList.Add((string)element);  
            }
            _clone.dNSServerList = new System.Collections.Generic.List<string>();
            foreach(string element in this.dNSServerList) {
                _clone.dNSServerList.Add((string)element);  
            }
            return _clone;
        }
    }
    
    /// <summary>
    /// Records a disk by unsigned offset, drive letter string and integer drive type. Every member
    /// is immutable or a value type, so the clone is independent.
    /// </summary>
    [System.SerializableAttribute()]
    public class PhysicalDisk : System.ICloneable {
        
        private uint offset;
        
        private string driveLetter;
        
        private int driveType;

        public uint Offset {
            get {
                return this.offset;
            }
            set {
                this.offset = value;
            }
        }
        
        public string DriveLetter {
            get {
                return this.driveLetter;
            }
            set {
                this.driveLetter = value;
            }
        }
        
        public int DriveType {
            get {
                return this.driveType;
            }
            set {
                this.driveType = value;
            }
        }
        
        /// <summary>
        /// Stores the three values unchanged, with no check that the letter is a single character.
        /// </summary>
        public PhysicalDisk(uint offset, string driveLetter, int driveType) {
            this.offset = offset;
            this.driveLetter = driveLetter;
            this.driveType = driveType;
        }
        
        /// <summary>
        /// The memberwise copy is complete here because there are no mutable reference members to
        /// share.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Gathers one drive's identity, size and availability figures, time splits, byte counts and
    /// two double averages. All numbers are independent fields; nothing here derives one from
    /// another or checks that Available is at most TotalSize.
    /// </summary>
    [System.SerializableAttribute()]
    public class HarddiskMonitor : System.ICloneable {
        
        private string name;
        
        private string label;
        
        private int driveType;
        
        private string driveFormat;
        
        private float totalSize;
        
        private float available;
        
        private float time;
        
        private float readTime;
        
        private float writeTime;
        
        private float idleTime;
        
        private float totalBytes;
        
        private float readBytes;
        
        private float writeBytes;

        private double avgRead;
        
        private double avgWrite;
        
        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }
        
        public string Label {
            get {
                return this.label;
            }
            set {
                this.label = value;
            }
        }
        
        public int DriveType {
            get {
                return this.driveType;
            }
            set {
                this.driveType = value;
            }
        }
        
        public string DriveFormat {
            get {
                return this.driveFormat;
            }
            set {
                this.driveFormat = value;
            }
        }
        
        public float TotalSize {
            get {
                return this.totalSize;
            }
            set {
                this.totalSize = value;
            }
        }
        
        public float Available {
            get {
                return this.available;
            }
            set {
                this.available = value;
            }
        }
        
        public float Time {
            get {
                return this.time;
            }
            set {
                this.time = value;
            }
        }
        
        public float ReadTime {
            get {
                return this.readTime;
            }
            set {
                this.readTime = value;
            }
        }
        
        public float WriteTime {
            get {
                return this.writeTime;
            }
            set {
                this.writeTime = value;
            }
        }
        
        public float IdleTime {
            get {
                return this.idleTime;
            }
            set {
                this.idleTime = value;
            }
        }
        
        public float TotalBytes {
            get {
                return this.totalBytes;
            }
            set {
                this.totalBytes = value;
            }
        }
        
        public float ReadBytes {
            get {
                return this.readBytes;
            }
            set {
                this.readBytes = value;
            }
        }
        
        public float WriteBytes {
            get {
                return this.writeBytes;
            }
            set {
                this.writeBytes = value;
            }
        }
        
        public double AvgRead {
            get {
                return this.avgRead;
            }
            set {
                this.avgRead = value;
            }
        }
        
        public double AvgWrite {
            get {
                return this.avgWrite;
            }
            set {
                this.avgWrite = value;
            }
        }
        
        /// <summary>
        /// Assigns fifteen positional arguments. Many adjacent float parameters could be swapped at
        /// a call site without a compile error.
        /// </summary>
        public HarddiskMonitor(string name, string label, int driveType, string driveFormat, float totalSize, float available, float time, float readTime, float writeTime, float idleTime, float totalBytes, float readBytes, float writeBytes, double avgRead, double avgWrite) {
            this.name = name;
            this.label = label;
            this.driveType = driveType;
            this.driveFormat = driveFormat;
            this.totalSize = totalSize;
            this.available = available;
            this.time = time;
            this.readTime = readTime;
            this.writeTime = writeTime;
            this.idleTime = idleTime;
            this.totalBytes = totalBytes;
            this.readBytes = readBytes;
            this.writeBytes = writeBytes;
            this.avgRead = avgRead;
            this.avgWrite = avgWrite;
        }
        
        /// <summary>
        /// Every field is a string or a value type, so the memberwise copy gives a fully separate
        /// snapshot.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }

    }
    
    /// <summary>
    /// Pairs an address string with a mask string. Neither is parsed, so any text, including null,
    /// is stored.
    /// </summary>
    [System.SerializableAttribute()]
    public class IPAddressInformation : System.ICloneable {
        
        private string address;
        
        private string mask;
        
        public string Address {
            get {
                return this.address;
            }
            set {
                this.address = value;
            }
        }
        
        public string Mask {
            get {
                return this.mask;
            }
            set {
                this.mask = value;
            }
        }
        
        /// <summary>
        /// Both strings are stored as given. There is no parameterless constructor, so each
        /// instance is built with both values.
        /// </summary>
        public IPAddressInformation(string address, string mask) {
            this.address = address;
            this.mask = mask;
        }
        
        /// <summary>
        /// The memberwise copy is independent of its source because strings cannot change.
        /// NetworkMonitor.Clone uses this for each entry of its address list.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
}
