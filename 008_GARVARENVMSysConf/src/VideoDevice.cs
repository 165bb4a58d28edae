using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Configuration class for a video device. Contains all information of the video device itself.
    /// </summary>
    [XmlInclude(typeof(MJPEGStreamingProtocols))]
    [XmlInclude(typeof(MPEG4StreamingProtocols))]
    [XmlInclude(typeof(Camera))]
    [XmlInclude(typeof(Input))]
    [XmlInclude(typeof(Output))]
    [XmlInclude(typeof(Onvif))]
    [XmlInclude(typeof(OnvifMediaProfile))]
    public class VideoDevice : ICloneable
    {
        /// <summary>
        /// Video device UID. It has to be unique.
        /// </summary>
        public uint VideoDeviceUID { get; set; }
        /// <summary>
        /// Video device is active true or false
        /// </summary>
        public bool VideoDeviceActive { get; set; }
        /// <summary>
        /// Name of the Video device display in lists.
        /// </summary>
        public string VideoDeviceName { get; set; }
        /// <summary>
        /// Number of the Video device. It is used for sorting the VideoDevice in the vdrManager.
        /// </summary>
        public uint VideoDeviceNumber { get; set; }
        /// <summary>
        /// The Video deviceManfucturer
        /// </summary>
        public string VideoDeviceManufacturer { get; set; }
        /// <summary>
        /// Type of the video device as a string, so that the video device types can be easily expanded in the future
        /// </summary>
        public string VideoDeviceTypeString { get; set; }
        /// <summary>
        /// Name of the used VideoDevice request DLL.
        /// </summary>
        public string VideoDeviceRequestDLL { get; set; }
        /// <summary>
        /// Is the video device a video device Server.
        /// </summary>
        public bool VideoDeviceServer { get; set; }
        /// <summary>
        /// Maximum number of connections to a video device server.
        /// </summary>
        public int VideoDeviceServerMaxChannels { get; set; }
        /// <summary>
        /// Are the cameras in the camera list directly on the video device or in external devices e.g IP / network cameras
        /// </summary>
        public bool VideoDeviceGrabberCard { get; set; }
        /// <summary>
        /// IP address of the video device
        /// </summary>
        public string VideoDeviceIP { get; set; }
        /// <summary>
        /// The host name of  the video device
        /// </summary>
        public string VideoDeviceHostName { get; set; }
        /// <summary>
        /// True/False; if true the Host Name is used instead of the IP address.
        /// </summary>
        public bool VideoDeviceDNS { get; set; }
        /// <summary>
        /// Port of the Video device server
        /// </summary>
        public int VideoDevicePort { get; set; }
        /// <summary>
        /// RTSP port for streaming video via rtsp
        /// </summary>
        public int VideoDeviceRTSPPort { get; set; }
        /// <summary>
        /// HTTPs is used instead of HTTP, Onvif can use this option
        /// </summary>
        public int VideoDeviceHTTPSPort { get; set; }
        /// <summary>
        /// Starts false even though VideoDeviceHTTPSPort is preset to 443, so a filled-in HTTPS
        /// port does not by itself mean HTTPS is on.
        /// </summary>
        public bool VideoDeviceUseHTTPS { get; set; }
        /// <summary>
        /// External IP and port are nessesary if there is a Net Address Translation
        /// Router between the device server and the devices e.g. video device
        /// </summary>
        public bool UseExternalIPPort { get; set; } // true or false
        /// <summary>
        /// External IP address of the device server
        /// Important for setting the correct RTSP streaming path
        /// </summary>
        public string VideoDeviceExternalIP { get; set; }
        /// <summary>
        /// External Video device tcp port
        /// </summary>
        public int VideoDeviceExternalPort { get; set; }
        /// <summary>
        /// Wich channel shoulb be used e.g. 0 = channel 1
        /// </summary>
        public int VideoDeviceChannel { get; set; }
        /// <summary>
        /// HTTP authentification requiered (basic authentification)
        /// </summary>
        public bool VideoDeviceAuthentification { get; set; }
        /// <summary>
        /// For authentification access to HTTP port, for using rtsp streaming and http video port parameters
        /// </summary>
        public string VideoDeviceAccessUser { get; set; }
        /// <summary>
        /// For authentification access to HTTP port
        /// </summary>
        public string VideoDeviceAccessPassword { get; set; }
        /// <summary>
        /// The constructor does not set either protocol, so both start at the default value of
        /// their type.
        /// </summary>
        public MJPEGStreamingProtocols MJPEGStreamingProtocol { get; set; }
        public MPEG4StreamingProtocols MPEG4StreamingProtocol { get; set; }
        /// <summary>
        /// Only available fro video device server. Device server firmware version
        /// </summary>
        public string VideoDeviceFirmwareVersion { get; set; }
        /// <summary>
        /// Only available fro video device server.
        /// </summary>
        public string VideoDeviceLicence { get; set; }
        /// <summary>
        /// Each channel provides 360 degree video decoding (equirectangular projection)
        /// </summary>
        public bool VideoDevice360Degree { get; set; }
        /// <summary>
        /// With the video server's dewarp option, a video channel can be used for de-warping images
        /// from wide angle security lenses. The software will remove the warp on the webcam video stream from a 360 degree
        /// fish-eye lens camera. The software will provide 4x fixed creep aware cropped views (NSWE).
        /// </summary>
        public uint VideoDeviceDewarpChannel { get; set; }
        /// <summary>
        /// Orientation of the device
        /// </summary>
        public VideoDeviceOrientation VideoDeviceOrientation { get; set; }
        /// <summary>
        /// Only available for device server. IO dvice control and sensor to action association is not done by 
        /// Device server. But by IO device.
        /// </summary>
        public bool VideoDeviceUseIOFunctions { get; set; }
        /// <summary>
        /// Only available for device server. IO dvice control and sensor to action association is not done by 
        /// Device server. But by IO device.
        /// </summary>
        public int VideoDeviceInputs { get; set; }
        /// <summary>
        /// Only available for device server. IO dvice control and sensor to action association is not done by 
        /// Device server. But by IO device.
        /// </summary>
        public int VideoDeviceOutputs { get; set; }
        /// <summary>
        /// IO Device UID to wich the VIDEO Device is vonnected, using the IO Device functions
        /// </summary>
        public uint VideoDeviceIODeviceUID { get; set; }
        /// <summary>
        /// Only used if grabber Card = True
        /// video devive list contains tmens cameras (video channels)
        /// </summary>
        public List<Camera> VideoDeviceCameraList { get; set; }
        /// <summary>
        /// Video device is an ONVIF device
        /// </summary>
        public bool VideoDeviceOnvif { get; set; }
        /// <summary>
        /// Deviceinfo and polling settings
        /// </summary>
        public Onvif Onvif { get; set; }
        /// <summary>
        /// List of Onvif Media profiles
        /// </summary>
        public List<OnvifMediaProfile> OnvifMediaProfileList { get; set; }
        /// <summary>
        /// Quad channel of the device
        /// </summary>
        public int VideoDeviceQuadChannel { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
		public VideoDevice()
        {
            // The lists and the Onvif object are created here so Clone can copy them. Setting any
            // of them to null makes Clone throw NullReferenceException.
            VideoDeviceCameraList = new List<Camera>();
            Onvif = new Onvif();
            OnvifMediaProfileList = new List<OnvifMediaProfile>();
            // 554 and 443 are the standard RTSP and HTTPS ports. VideoDevicePort and
            // VideoDeviceExternalPort stay 0 until configured.
            VideoDeviceRTSPPort = 554;
            VideoDeviceHTTPSPort = 443;

        }
        #region ICloneable Members
        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>Object of this class.</returns>
        public object Clone()
        {
            // After MemberwiseClone, the camera list, the Onvif object and the profile list would
            // still be shared, so each is replaced with cloned entries. Strings stay shared
            // because they cannot change in place.
            VideoDevice vd = (VideoDevice)MemberwiseClone();
            vd.VideoDeviceCameraList = new List<Camera>();
            // Cameras are copied whatever the value of VideoDeviceGrabberCard, because the flag is
            // not checked here.
            foreach (Camera s in VideoDeviceCameraList)
            {
                vd.VideoDeviceCameraList.Add((Camera)s.Clone());
            }
            vd.Onvif = (Onvif)Onvif.Clone();
            vd.OnvifMediaProfileList = new List<OnvifMediaProfile>();
            foreach (OnvifMediaProfile s in OnvifMediaProfileList)
            {
                vd.OnvifMediaProfileList.Add((OnvifMediaProfile)s.Clone());
            }
            return vd;
        }
        #endregion
    }//* class VideoDevice : ICloneable */
}
