/*
 * Carries an alert record as an XmlCommand tagged MC_ReplyAllAlertRecord. It shares every field,
 * property and constructor parameter with MC_ReplyAlertRecord; only the command ID passed to the
 * base differs, so code reading either message can treat the payload the same way. Values are
 * fixed at construction. The alert time is stored in a MessagingDateTime and unwrapped on read,
 * and the image, overlay and camera record array are kept as given.
 */
using GARVAREN.VM.CommonEnums;
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyAllAlertRecord : XmlCommand
    {
        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID
        {
            get { return this.managementUID; }
        }

        private uint managementUID;

        [System.Xml.Serialization.SoapIgnore]
        public long AlertKey
        {
            get { return this.alertKey; }
        }

        private long alertKey;

        [System.Xml.Serialization.SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return this.alertDateTime.DateTime; }
        }

        private MessagingDateTime alertDateTime;

        [System.Xml.Serialization.SoapIgnore]
        public int AlertDeviceType
        {
            get { return this.alertDeviceType; }
        }

        private int alertDeviceType;

        [System.Xml.Serialization.SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return this.alertDeviceUID; }
        }

        private uint alertDeviceUID;

        [System.Xml.Serialization.SoapIgnore]
        public int CameraFunctionModule
        {
            get { return this.cameraFunctionModule; }
        }

        private int cameraFunctionModule;

        [System.Xml.Serialization.SoapIgnore]
        public int AlertType
        {
            get { return this.alertType; }
        }

        private int alertType;

        [System.Xml.Serialization.SoapIgnore]
        public bool JPEGUsed
        {
            get { return this.jpegUsed; }
        }

        /// <summary>
        /// Stored separately from the image bytes; the flag is never derived from whether jpegImage
        /// is null or empty.
        /// </summary>
        private bool jpegUsed;

        [System.Xml.Serialization.SoapIgnore]
        public byte[] JPEGImage
        {
            get { return this.jpegImage; }
        }

        /// <summary>
        /// A reference to the caller's byte array, not a copy. The image stays as built only while
        /// the caller leaves that buffer untouched.
        /// </summary>
        private byte[] jpegImage;

        [System.Xml.Serialization.SoapIgnore]
        public string SVGOverlay
        {
            get { return this.svgOverlay; }
        }

        private string svgOverlay;

        [System.Xml.Serialization.SoapIgnore]
        public CameraRecord3[] CameraRecords3
        {
            get { return this.cameraRecords3; }
        }

        /// <summary>
        /// Likewise the caller's array; both the array and its CameraRecord3 elements are shared
        /// with whoever built the message.
        /// </summary>
        private CameraRecord3[] cameraRecords3;

        /// <summary>
        /// Eleven positional parameters, several of the same type: alertDeviceType,
        /// cameraFunctionModule and alertType are all int. A swap among them compiles and only
        /// shows up in the data.
        /// </summary>
        public MC_ReplyAllAlertRecord
            (
            uint managementUID,
            long alertKey,
            DateTime alertDateTime,
            int alertDeviceType,
            uint alertDeviceUID,
            int cameraFunctionModule,
            int alertType,
            bool jpegUsed,
            byte[] jpegImage,
            string svgOverlay,
            CameraRecord3[] cameraRecords3
            )
            : base(XmlCommandID.MC_ReplyAllAlertRecord)
        {
            this.managementUID = managementUID;
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
            this.jpegUsed = jpegUsed;
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
            this.cameraRecords3 = cameraRecords3;
        }
    }
}
