/*
 * Carries one alert's record as an XmlCommand tagged MC_ReplyAlertRecord. It holds the alert
 * identity fields shared with the alert messages, a JPEG byte array with a flag stored beside it,
 * an SVG overlay string and an array of CameraRecord3 entries. The constructor stores every value
 * without checks, wrapping only the date in a MessagingDateTime. Fields, order and constructor
 * shape match MC_ReplyAllAlertRecord; only the command ID given to the base differs.
 */
using GARVAREN.VM.CommonEnums;
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyAlertRecord : XmlCommand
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

        /// <summary>
        /// JPEGUsed is not tied to JPEGImage. The constructor accepts a true flag with a null array
        /// and the reverse, so readers look at both.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public bool JPEGUsed
        {
            get { return this.jpegUsed; }
        }

        private bool jpegUsed;

        [System.Xml.Serialization.SoapIgnore]
        public byte[] JPEGImage
        {
            get { return this.jpegImage; }
        }

        /// <summary>
        /// Holds the caller's array reference itself, not a copy. Later writes to that array by the
        /// caller show through JPEGImage; the same holds for cameraRecords3.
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

        private CameraRecord3[] cameraRecords3;

        /// <summary>
        /// Both array parameters may be null. They are stored as given, and the matching properties
        /// then return null.
        /// </summary>
        public MC_ReplyAlertRecord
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
            : base(XmlCommandID.MC_ReplyAlertRecord)
        {
            this.managementUID = managementUID;
            this.alertKey = alertKey;
            // Only this value is converted; the two arrays and the overlay string go straight into
            // their fields.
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
