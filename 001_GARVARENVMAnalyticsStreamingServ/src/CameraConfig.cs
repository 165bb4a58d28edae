using GARVAREN.VM.SysConf;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// One camera this service streams for: its system configuration, the address its metadata
    /// arrives on, how it links to other cameras, and its current state.
    /// </summary>
    public class CameraConfig
    {
        /// <summary>
        /// Receiver and camera state as last reported.
        /// </summary>
        public class CameraState
        {
            public bool ReceiverFail;
            public bool ReceiverDisconnect;
            /// <summary>
            /// Status of the last metadata frame, null before the first frame.
            /// </summary>
            public GARVAREN.VM.MetaData.Status CameraStatus;
        }

        public CameraConfig(GARVAREN.VM.SysConf.Camera camera, VideoDevice videoDevice)
        {
            Camera = camera;
            Videodevice = videoDevice;
        }

        public GARVAREN.VM.SysConf.Camera Camera { get; set; }
        public VideoDevice Videodevice { get; set; }
        public uint CameraUID => Camera.CameraUID;

        /// <summary>
        /// Local address and port the camera's metadata is received on (standalone mode: the
        /// camera's HTTP(S) port).
        /// </summary>
        public IPPort StreamingIPPort;
        /// <summary>
        /// Address and port of the sender as last connected.
        /// </summary>
        public IPPort RemoteIPPort;

        public bool Cam3Dcalib { get; set; }
        public Camera3DCalibration Camera3DCalibration { get; set; }
        public ObjectLinkType ObjectLinkType { get; set; }
        public uint LinkedCameraUID { get; set; }
        public LinkedSystemType LinkedSystemType { get; set; }

        public bool UseHTTPS { get; set; }
        public bool MetadataOnRequest { get; set; }
        public bool Connected { get; set; }
        public Module Modul { get; set; }
        public CameraVAModulePlatform VAModulePlatform { get; set; }
        public CameraState CamState { get; } = new CameraState();
    }
}
