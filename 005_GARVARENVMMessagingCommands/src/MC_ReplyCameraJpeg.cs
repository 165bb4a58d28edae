/*
 * Carries an MC_ReplyCameraJpeg command returning one camera image together with its alert
 * context. It holds management and camera UIDs, the alert key, time, device type and UID, and
 * alert type, plus a JPEGUsed flag, the JPEG bytes and an SVG overlay string. It mirrors part of
 * MC_InsertAlert but adds a camera UID and drops the object, device-name and coordinate data.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyCameraJpeg : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private long alertKey;
        /// <summary>
        /// Wraps the constructor's DateTime, and AlertDateTime returns its DateTime member on each
        /// read.
        /// </summary>
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;
        /// <summary>
        /// Set separately from jPEGImage. Nothing here checks that a true flag comes with a
        /// non-empty image, or the reverse.
        /// </summary>
        private bool jPEGUsed;
        /// <summary>
        /// The caller's array reference is kept, and null or empty arrays are accepted.
        /// </summary>
        private byte[] jPEGImage;
        private string sVGOverlay;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        
        [SoapIgnore]
        public long AlertKey
        {
            get { return alertKey; }
        }

        [SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }
        
        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        
        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        
        [SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }
        
        [SoapIgnore]
        public bool JPEGUsed
        {
            get { return jPEGUsed; }
        }
        
        [SoapIgnore]
        public byte[] JPEGImage
        {
            // Returns the stored byte array reference, so writes by the reader change this
            // command's image.
            get { return jPEGImage; }
        }

        [SoapIgnore]
        public string SVGOverlay
        {
            get { return sVGOverlay; }
        }

        /// <summary>
        /// Apart from the time, which is wrapped in a MessagingDateTime, the arguments are stored
        /// unchanged. cameraUID and alertDeviceUID are both uint, so mixing them up compiles.
        /// </summary>
        public MC_ReplyCameraJpeg(uint managementUID, uint cameraUID, long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int alertType, bool jPEGUsed, byte[] jPEGImage, string sVGOverlay)
            : base(XmlCommandID.MC_ReplyCameraJpeg)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
            this.jPEGUsed = jPEGUsed;
            this.jPEGImage = jPEGImage;
            this.sVGOverlay = sVGOverlay;
        }
    }
}
