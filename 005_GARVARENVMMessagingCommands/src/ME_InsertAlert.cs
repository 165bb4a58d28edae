/*
 * Carries one alert for a Java client. The constructor passes the fixed ME_InsertAlert id to the
 * XmlCommand base and wraps the alert time in a MessagingDateTime. It stores the client ident,
 * key, device type and UID, camera function module, object classification, alert type, a JPEG
 * flag, the JPEG bytes and an SVG overlay string. The getters only read these fields, so apart
 * from the array contents the message does not change once built.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_InsertAlert : XmlCommand
    {
        private int javaClientIdent;
        private long alertKey;
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int cameraFunctionModule;
        private int objectClassification;
        private int alertType;
        /// <summary>
        /// jpegUsed and jpegImage are stored independently, so false with a non-empty array, or
        /// true with null, both pass unchanged.
        /// </summary>
        private bool jpegUsed;
        /// <summary>
        /// The caller's array is kept by reference, not copied, so later writes to it by the caller
        /// show up through JPEGImage.
        /// </summary>
        private byte[] jpegImage;

        private string svgOverlay;

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public long AlertKey
        {
            get { return alertKey; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int ObjectClassification
        {
            get { return objectClassification; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public bool JPEGUsed
        {
            get { return jpegUsed; }
        }

        /// <summary>
        /// Returns the stored array itself, so a reader that modifies it changes this message's
        /// content as well.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public byte[] JPEGImage
        {
            get { return jpegImage; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public string SVGOverlay
        {
            get { return svgOverlay; }
        }

        /// <summary>
        /// svgOverlay may be null or empty; no argument is validated.
        /// </summary>
        public ME_InsertAlert(int javaClientIdent, long alertKey, DateTime alertDateTime, int alertDeviceType,
                              uint alertDeviceUID, int cameraFunctionModule, int objectClassification, int alertType,
                              int listIndex, bool jpegUsed, byte[] jpegImage, string svgOverlay) : base(XmlCommandID.ME_InsertAlert)
        {
            this.javaClientIdent = javaClientIdent;
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.objectClassification = objectClassification;
            this.alertType = alertType;
            this.jpegUsed = jpegUsed;
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
        }
    }
}
