/*
 * Holds the settings and runtime objects for one camera's metadata stream: the camera's UID, name,
 * IP address, channel number and whether its metadata is sent only on request. It also carries an
 * active flag, a connection timer and a metadata provider channel, which other code assigns after
 * construction.
 */
using System.Timers;
using VideoOS.Platform.Data;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class MIPStream
    {
        public int CameraChanel
        {
            get { return cameraChanel; }
            set { cameraChanel = value; }
        }
        private int cameraChanel;

        public uint CameraUID
        {
            get { return cameraUID; }
            set { cameraUID = value; }
        }
        private uint cameraUID;

        public string CameraName
        {
            get { return cameraName; }
            set { cameraName = value; }
        }
        private string cameraName;

        public string CameraIP
        {
            get { return cameraIP; }
            set { cameraIP = value; }
        }
        private string cameraIP;

        public bool MetadataOnRequest
        {
            get { return metadataOnRequest; }
            set { metadataOnRequest = value; }
        }
        private bool metadataOnRequest;

        public bool ChanelActive { get; set; }

        /// <summary>
        /// Not set by the constructor, so this is null until a caller assigns it.
        /// </summary>
        public Timer ChannelConnectionTimer { get; set; }
        public MetadataProviderChannel MetadataProviderChannel { get; set; }

        /// <summary>
        /// Sets only the five identifying values. ChanelActive stays false, and
        /// ChannelConnectionTimer and MetadataProviderChannel stay null until they are assigned.
        /// </summary>
        public MIPStream(uint cameraUID, 
            string cameraName, 
            string cameraIP, 
            int cameraChanel, 
            bool metadataOnRequest)
        {
            this.cameraUID = cameraUID;
            this.cameraName = cameraName;
            this.cameraIP = cameraIP;
            this.cameraChanel = cameraChanel;
            this.metadataOnRequest = metadataOnRequest;
        }
    }
}
