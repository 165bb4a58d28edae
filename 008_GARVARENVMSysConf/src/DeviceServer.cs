using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Configuration class for the device server. Contains all information of the device server itself.
    /// </summary>
    [XmlInclude(typeof(DeviceServerType))]
    [XmlInclude(typeof(SerialDevice))]
    [XmlInclude(typeof(VideoDevice))]
    [XmlInclude(typeof(BackupServer))]
    public class DeviceServerCnf : ICloneable
    {
        /// <summary>
        /// UID of the device server.
        /// </summary>
        public uint DeviceServerUID { get; set; }
        /// <summary>
        /// True or false. Decide if the device server is activated or decativated.
        /// </summary>
        public bool DeviceServerActive { get; set; }
        /// <summary>
        /// Name of the device server, which is displayed in the Device Server Manager.
        /// </summary>
        public string DeviceServerName { get; set; }
        /// <summary>
        /// Number of the device server. It is used for sorting the device servers in the vdrManager.
        /// </summary>
        public uint DeviceServerNumber { get; set; }
        /// <summary>
        /// If the device server should run as an instance, the DeviceServerInstane has to be 
        /// incremented by the manager. Not supported in this version
        /// </summary>
        public uint DeviceServerInstance { get; set; }
        /// <summary>
        /// True while for a x64-bit server. Used to create the right autostart object.
        /// </summary>
        public bool DeviceServerx64 { get; set; }
        /// <summary>
        /// Set your own location espessially for map view anzeige
        /// </summary>
        public bool DeviceServerOwnLocation { get; set; }
        /// <summary>
        /// Select city of device
        /// </summary>
        public string DeviceServerLocationCity { get; set; }
        /// <summary>
        /// Device street
        /// </summary>
        public string DeviceServerLocationStreat { get; set; }
        /// <summary>
        /// House number of the device
        /// </summary>
        public string DeviceServerLocationHouseNumber { get; set; }
        /// <summary>
        /// Mamagement access (video Manager) needs different preparation steps for different security levels. Normal normal access, uefs or talent (tested, not finished)
        /// </summary>
        public DeviceServerType DeviceServerType { get; set; }
        /// <summary>
        /// IP address of the device server. 
        /// </summary>
        public string DeviceServerIP { get; set; }
        /// <summary>
        /// Port of the device server. 
        /// </summary>
        public int DeviceServerPort { get; set; }
        /// <summary>
        /// Multicast ip address of a device server for transmitting alert images for several service monitoring displays
        /// </summary>
        public string DeviceServerMulticastIP { get; set; }
        /// <summary>
        /// For setting the remote service monitoring displays a udp port is used to be send from the managemt sytem
        /// manager. It is related to the device server base address, e.g. 203.0.113.4:17000 + 17.121
        /// </summary>
        public int DeviceServerMulticastPort { get; set; }

        /// <summary>
        /// Management port for vms monitoring systems
        /// </summary>
        public int DeviceServerNetmatrixPort { get; set; }

        /// <summary>
        /// RTSP TCP port for streaming live and archive videos via rtsp
        /// </summary>
        public int DeviceServerRtspPort { get; set; }
        /// <summary>
        /// RTSP TCP port for streaming archived videos via rtsp from a different port as live video
        /// </summary>
        public int DeviceServerRtspPortArchiveReplay { get; set; }
        /// <summary>
        /// RTSP TCP port for streaming live and archive videos via rtsp,  encrypted with AES 256
        /// </summary>
        public int DeviceServerRtspPortEncypted { get; set; }
        /// <summary>
        /// RTSP TCP port for streaming archived videos via rtsp from a different port as live video,  encrypted with AES 256
        /// </summary>
        public int DeviceServerRtspPortArchiveReplayEncrypted { get; set; }

        /// <summary>
        /// External IP and port are nessesary if there is a Net Address Translation
        /// Router between the device server and the devices e.g. video device
        /// </summary>
        public bool UseExternalIPPort { get; set; }
        /// <summary>
        /// External IP and port for client devices. If nat router is used
        /// </summary>
        public string DeviceServerExternalIP { get; set; }
        /// <summary>
        /// External tcp port for management system devices
        /// </summary>
        public int DeviceServerExternalPort { get; set; }
        /// <summary>
        /// External TCP Port for RTSP live and archive d video streaming 
        /// </summary>
        public int DeviceServerExternalRtspPort { get; set; }
        /// <summary>
        /// External TCP port for RTSP archived  video streaming
        /// </summary>
        public int DeviceServerExternalRtspPortArchiveReplay { get; set; }
        /// <summary>
        /// External TCP porst for FTP access
        /// </summary>
        public int DeviceServerExternalFTPPort { get; set; }

        /// <summary>
        /// Alert input to device servers, e.g sensor aktion association
        /// </summary>
        public uint DeviceServerFailedInputUID { get; set; }
        /// <summary>
        /// HTTP authentification requiered (basic authentification)
        /// </summary>
        public bool DeviceServerAuthentification { get; set; }
        /// <summary>
        /// RTSP websocket user. needed if authentication is activated for rtsp
        /// </summary>
        public string DeviceServerAccessUser { get; set; }
        /// <summary>
        /// Root password, HTTP authentification, if activated, RTSP web authentication
        /// </summary>
        public string DeviceServerAccessPassword { get; set; }

		/// <summary>
        /// Deactivate Redundancy between devices
        /// </summary>
        public bool DeviceServerNoRedundancy { get; set; }
        /// <summary>
        /// UID of device server for redundancy for current device
        /// </summary>
        public uint DeviceServerRedundancyFailedDeviceServerUID { get; set; }
        /// <summary>
        /// For normal operation.
        /// If failed device server is idle for a specific time, mirroring starts at failed device server.
        /// In seconds
        /// </summary>
        public int DeviceServerRedundancyMaxTimeout { get; set; }
        /// <summary>
        /// For cold start operation.
        /// If failed device server is idle for a specific time, mirroring starts at failed device server.
        /// In seconds
        /// </summary>
        public int DeviceServerRedundancyMaxTimeoutColdStart { get; set; }
        /// <summary>
        /// True / False. If true the mirroring is stopped after a specified time
        /// </summary>
        public bool DeviceServerRedundancyRecordingTimeLimited { get; set; }
        /// <summary>
        /// Time in days.
        /// </summary>
        public int DeviceServerRedundancyRecordingTimeLimit { get; set; }
        /// <summary>
        /// If size of main disk of operation device pasts a limit, mirroring begins
        /// </summary>
        public int DeviceServerRedundancyMaxDiscSize { get; set; }
        /// <summary>
        /// Use external drive for archiving video
        /// </summary>
        public bool ExternalArchiv { get; set; }
        /// <summary>
        /// Path of the device server archievment
        /// </summary>
        public string ExternalPathArchivVideoRecords { get; set; }
        /// <summary>
        /// Maximum total size amount to be used by the device server. This number must be greater than the total size of all physical drives.
        /// If this number is exceeded alarm system message is issued.
        /// </summary>
        public uint MaxSizeDisc { get; set; }
        /// <summary>
        /// If space on a disc is less than MinFreeDiscSpacePercent * size of disc device server takes the disc(drive) offline.
        /// </summary>
        public uint MinFreeDiscSpacePercent { get; set; }
        /// <summary>
        /// Maximum size, the device server is allowed to occupy. Should be laraer than the used hard disk and Min free disc space
        /// </summary>
        public uint MaxSizeRecordingsPercent { get; set; }
        /// <summary>
        /// Maximum amount of disc size for archieving of video data.
        /// </summary>
        public uint MaxSizeArchivRecordingsPercent { get; set; }
        /// <summary>
        /// Maximum disc size of external archieving drive
        /// </summary>
        public uint MaxSizeExternalRecArchiv { get; set; }
        /// <summary>
        /// Redundancy function includes ability to do emergency handling
        /// </summary>
        public bool EmergencyOperation { get; set; }
        public int EmergencyQuitTime { get; set; }
        public bool DeviceServerUseIOFunctions { get; set; }
        /// <summary>
        /// Holds uint values rather than IODevice objects, so cloning copies numbers only.
        /// </summary>
        public List<uint> IODeviceList { get; set; }
        public bool DeviceServerUseSerialDevices { get; set; }
        public List<SerialDevice> SerialDeviceList { get; set; }
        public List<VideoDevice> VideoDeviceList { get; set; }
        /// <summary>
        /// The constructor creates this, and it must stay non-null because Clone calls
        /// VideoOverlay.Clone without a check.
        /// </summary>
        public VideoOverlay VideoOverlay { get; set; }
        /// <summary>
        /// The constructor creates this, and it must stay non-null because Clone calls
        /// BackupServer.Clone without a check.
        /// </summary>
        public BackupServer BackupServer { get; set; }

        public bool DeviceServerDynamicRecBuffer { get; set; }
        public float DeviceServerOverProvisioning { get; set; } // max datarate 2 until new bitstream after p-frame

        /// <summary>
        /// Defaults to 18020, which is 20 above the plain DeviceServerPort of 18000. The two are
        /// separate values, so changing one does not move the other.
        /// </summary>
        public int DeviceServerPortEncrypted { get; set; }
        public bool DeviceServerUseEncryptedCommunication { get; set; }
        /// <summary>
        /// Defaults are 18040 for HTTP and 18041 for HTTPS. Like all ports here, these are
        /// independent ints, and nothing in this class checks for clashes or for the 0 to 65535
        /// range.
        /// </summary>
        public int DeviceServerOnvifNotificationPort { get; set; }
        public int DeviceServerOnvifNotificationHttpsPort { get; set; }

        /// <summary>
        /// Used for sending file, for pushing messages using Onvif PublicSubscription (if credentials are not in message resp header)
        /// </summary>
        public string DeviceServerMessagingUser { get; set; }

        /// <summary>
        /// Used for sending file, for pushing messages using Onvif PublicSubscription (if credentials are not in message resp header)
        /// </summary>
        public string DeviceServerMessagingPassword { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
		public DeviceServerCnf()
        {
            // Lists and nested objects are created here so Clone and callers can loop over them
            // without null checks. XmlSerializer also runs this parameterless constructor before
            // it reads the file, so any element missing from the XML keeps the value set below.
            IODeviceList = new List<uint>();
            SerialDeviceList = new List<SerialDevice>();
            VideoDeviceList = new List<VideoDevice>();
            VideoOverlay = new VideoOverlay();
            BackupServer = new BackupServer();

            //init
            DeviceServerActive = true;
            DeviceServerLocationCity = "12345 Sampletown";
            // The property name spelled Streat is also its XML element name, so renaming it would
            // stop saved files from filling this value.
            DeviceServerLocationStreat = "Sample Street";
            DeviceServerLocationHouseNumber = "1";
            // This is a loopback default, so nothing on another machine can reach the server until
            // a real address is stored.
            DeviceServerIP = "127.0.0.1";
            DeviceServerPort = 18000;
            DeviceServerPortEncrypted = 18020; 
            // 554 is the standard RTSP port. Archive replay uses 556, and the encrypted variants
            // add 1000, giving 1554 and 1556.
            DeviceServerRtspPort = 554;
            DeviceServerRtspPortArchiveReplay = 556;
            DeviceServerRtspPortEncypted = 1554;
            DeviceServerRtspPortArchiveReplayEncrypted = 1556;
            // External RTSP ports default to the encrypted internal ports, not to 554 and 556.
            // DeviceServerExternalPort and DeviceServerExternalFTPPort stay 0, and
            // DeviceServerExternalIP stays null.
            DeviceServerExternalRtspPort = 1554;
            DeviceServerExternalRtspPortArchiveReplay = 1556;
            DeviceServerFailedInputUID = 1500001;
            DeviceServerAuthentification = true;
            DeviceServerAccessUser = "root";
            DeviceServerAccessPassword = "<ENCRYPTED_ACCESS_PASSWORD>";

            DeviceServerMessagingUser = "admin";
            DeviceServerMessagingPassword = "<ENCRYPTED_MESSAGING_PASSWORD>";

            // These are seconds: 60 in normal operation, doubled to 120 for a cold start.
            DeviceServerRedundancyMaxTimeout = 60;
            DeviceServerRedundancyMaxTimeoutColdStart = 120;
            // Mirroring is limited by default, to 7 days.
            DeviceServerRedundancyRecordingTimeLimited = true;
            DeviceServerRedundancyRecordingTimeLimit = 7;
            DeviceServerRedundancyMaxDiscSize = 100;
            DeviceServerRedundancyMaxDiscSize = 500;
            // These are percent values. With these defaults on a 1000 GB drive, the drive goes
            // offline below 200 GB free, recordings may use up to 700 GB and the archive 100 GB.
            // The properties are uint, so they cannot be negative, but nothing here caps them at
            // 100.
            MinFreeDiscSpacePercent = 20;
            MaxSizeRecordingsPercent = 70;
            MaxSizeArchivRecordingsPercent = 10;
            EmergencyQuitTime = 20;
            // A factor of 2.0, matching the note on DeviceServerOverProvisioning.
            DeviceServerOverProvisioning = 2.0f;

            DeviceServerOnvifNotificationPort = 18040;
            DeviceServerOnvifNotificationHttpsPort = 18041;
        }
        #region ICloneable Members
        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>Object of this class.</returns>
        public object Clone()
        {
            // MemberwiseClone copies every value-type and string property. The lists and the two
            // nested objects would still be shared with the original, so each one is replaced
            // below. If any of them has been set to null, this method throws
            // NullReferenceException.
            DeviceServerCnf d = (DeviceServerCnf)MemberwiseClone();
            // The entries are plain uint values, so copying them one by one gives a full,
            // independent copy.
            d.IODeviceList = new List<uint>();
            foreach (uint s in IODeviceList)
            {
                d.IODeviceList.Add(s);
            }
            // Each SerialDevice is cloned, so changing a port setting on the copy leaves the
            // original untouched.
            d.SerialDeviceList = new List<SerialDevice>();
            foreach (SerialDevice s in SerialDeviceList)
            {
                d.SerialDeviceList.Add((SerialDevice)s.Clone());
            }
            // Each video device clones its own camera list, Onvif object and profile list, so the
            // copy shares no list with the original.
            d.VideoDeviceList = new List<VideoDevice>();
            foreach (VideoDevice s in VideoDeviceList)
            {
                d.VideoDeviceList.Add((VideoDevice)s.Clone());
            }
            // VideoOverlay holds only bool fields, so its MemberwiseClone is a complete copy.
            d.VideoOverlay = (VideoOverlay)VideoOverlay.Clone();
            d.BackupServer = (BackupServer)BackupServer.Clone();
            return d;
        }
        #endregion
    }//* public class DeviceServerCnf : ICloneable */

    /// <summary>
    /// Switches for what is drawn over the video display. Only Active, DetectionZones and
    /// DiagnosticInfo start as true, and every other flag starts false.
    /// </summary>
    public class VideoOverlay : ICloneable
    {
        private bool active;
        private bool preAlarmObjects;
        private bool sleepingObjects;
        private bool objectTraces;
        private bool detectionZones;
        private bool detectionZonesAlways;
        private bool infoLine;
        private bool backgroundInfoLine;
        private bool infoLineTop;
        private bool diagnosticInfo;

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        public bool PreAlarmObjects
        {
            get { return preAlarmObjects; }
            set { preAlarmObjects = value; }
        }
        public bool SleepingObjects
        {
            get { return sleepingObjects; }
            set { sleepingObjects = value; }
        }
        public bool ObjectTraces
        {
            get { return objectTraces; }
            set { objectTraces = value; }
        }
        public bool DetectionZones
        {
            get { return detectionZones; }
            set { detectionZones = value; }
        }
        public bool DetectionZonesAlways
        {
            get { return detectionZonesAlways; }
            set { detectionZonesAlways = value; }
        }
        public bool InfoLine
        {
            get { return infoLine; }
            set { infoLine = value; }
        }
        public bool BackgroundInfoLine
        {
            get { return backgroundInfoLine; }
            set { backgroundInfoLine = value; }
        }
        public bool InfoLineTop
        {
            get { return infoLineTop; }
            set { infoLineTop = value; }
        }
        public bool DiagnosticInfo
        {
            get { return diagnosticInfo; }
            set { diagnosticInfo = value; }
        }
        public VideoOverlay()
        {
            active = true;
            detectionZones = true;
            diagnosticInfo = true;
        }
        #region ICloneable Members
        /// <summary>
        /// All fields are bool, so MemberwiseClone yields an independent copy.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
