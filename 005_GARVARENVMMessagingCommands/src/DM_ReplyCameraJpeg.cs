/*
 * Answers a request for a camera image with the image and the alert it belongs to: the alert key,
 * time, device type and UID, and the alert type. The constructor passes DM_ReplyCameraJpeg to the
 * base class, wraps the alert time in a MessagingDateTime and stores the rest as given.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_ReplyCameraJpeg : XmlCommand
    {
        uint cameraUID;
        long alertKey;
        /// <summary>
        /// The AlertDateTime getter returns this wrapper's DateTime, so callers read a plain
        /// DateTime.
        /// </summary>
        MessagingDateTime alertDateTime;
        int alertDeviceType;
        uint alertDeviceUID;
        int alertType;
        bool jPEGUsed;
        /// <summary>
        /// This holds the caller's array, not a copy, and JPEGImage returns the same reference;
        /// jPEGUsed is not checked against it, so a true flag with a null image is stored
        /// unchanged.
        /// </summary>
        byte[] jPEGImage;
        string sVGOverlay;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public long AlertKey
        {
            get { return this.alertKey; }
        }

        [SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return this.alertDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return this.alertDeviceType; }
        }

        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return this.alertDeviceUID; }
        }

        [SoapIgnore]
        public int AlertType
        {
            get { return this.alertType; }
        }

        [SoapIgnore]
        public bool JPEGUsed
        {
            get { return this.jPEGUsed; }
        }

        [SoapIgnore]
        public byte[] JPEGImage
        {
            get { return this.jPEGImage; }
        }

        [SoapIgnore]
        public string SVGOverlay
        {
            get { return this.sVGOverlay; }
        }        

        public DM_ReplyCameraJpeg( uint cameraUID, long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID,
            int alertType, bool jPEGUsed, byte[] jPEGImage, string sVGOverlay )
            : base( XmlCommandID.DM_ReplyCameraJpeg )
        {
            this.cameraUID = cameraUID;
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime( alertDateTime );
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
            this.jPEGUsed = jPEGUsed;
            this.jPEGImage = jPEGImage;
            this.sVGOverlay = sVGOverlay;
        }
    }
}
