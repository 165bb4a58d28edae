/*
 * Packages one camera alert as a read-only message: the camera UID, the alert, function-module,
 * classification and zone codes, and an optional JPEG image with an SVG overlay string. The
 * constructor passes the DM_AlertCam identifier to the base class, which also stamps the version,
 * and then copies each argument into a private field. After that the getters only read the fields
 * back, so the values are fixed unless the caller changes the shared image array.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_AlertCam : XmlCommand
    {
        /// <param name="jpegUsed">Is true if the jpeg signal was set. False otherwise.</param>
        /// <param name="jpegImage">The jpeg image.</param>
        /// <param name="svgOverlay">The vectors as overlay.</param>
        public DM_AlertCam( uint cameraUID, int alertType, int cameraFunctionModule, int objectClassification,
            int ptZone, bool jpegUsed, byte[] jpegImage, string svgOverlay )
            : base( XmlCommandID.DM_AlertCam )
        {
            this.cameraUID = cameraUID;
            this.alertType = alertType;
            this.cameraFunctionModule = cameraFunctionModule;
            this.objectClassification = objectClassification;
            this.ptZone = ptZone;
            this.jpegUsed = jpegUsed;
            // Arrays are reference types, so this stores the caller's array itself, and JPEGImage
            // hands out that same array; a change made through either reference shows in the
            // message.
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
        }

        uint cameraUID;
        int alertType;
        int cameraFunctionModule;
        int objectClassification;
        int ptZone;
        /// <summary>
        /// The constructor does not tie this flag to jpegImage: a true flag with a null array, or a
        /// false flag with an image, is stored unchanged.
        /// </summary>
        bool jpegUsed;
        byte[] jpegImage;
        string svgOverlay;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }
        [SoapIgnore]
        public int AlertType
        {
            get { return this.alertType; }
        }
        [SoapIgnore]
        public int CameraFunctionModule
        {
            get { return this.cameraFunctionModule; }
        }
        [SoapIgnore]
        public int ObjectClassification
        {
            get { return this.objectClassification; }
        }
        [SoapIgnore]
        public int PTZone
        {
            get { return this.ptZone; }
        }
        [SoapIgnore]
        public bool JPEGUsed
        {
            get { return this.jpegUsed; }
        }
        [SoapIgnore]
        public byte[] JPEGImage
        {
            get { return this.jpegImage; }
        }
        [SoapIgnore]
        public string SVGOverlay
        {
            get { return this.svgOverlay; }
        }
    }
}
