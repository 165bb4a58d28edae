using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Camera alarm that carries the same data as DM_AlertCam plus the object's normalized
    /// position, size and predicted position.
    /// </summary>
    [Serializable]
    public class DM_Alert3DCam : XmlCommand
    {
        /// <param name="jpegUsed">Is true if the jpeg signal was set. False otherwise.</param>
        /// <param name="jpegImage">The jpeg image.</param>
        /// <param name="svgOverlay">The vectors as overlay.</param>
        /// <param name="xNorm">The normalized position of the object on x-axis.</param>
        /// <param name="yNorm">The normalized position of the object on y-axis.</param>
        /// <param name="zNorm">The normalized position of the object on z-axis.</param>
        /// <param name="hNorm">The normalized height of the object.</param>
        /// <param name="wNorm">The normalized width of the object.</param>
        /// <param name="xNormPredict">The normalized predicted position of the object on x-axis.</param>
        /// <param name="yNormPredict">The normalized predicted position of the object on y-axis.</param>
        /// <param name="zNormPredict">The normalized predicted position of the object on z-axis.</param>
        public DM_Alert3DCam( uint cameraUID, int alertType, int cameraFunctionModule, int objectClassification,
            int ptZone, bool jpegUsed, byte[] jpegImage, string svgOverlay, float xNorm, float yNorm, float zNorm, float hNorm, float wNorm,
            float xNormPredict, float yNormPredict, float zNormPredict )
            : base( XmlCommandID.DM_Alert3DCam )
        {
            this.cameraUID = cameraUID;
            this.alertType = alertType;
            this.cameraFunctionModule = cameraFunctionModule;
            this.objectClassification = objectClassification;
            this.ptZone = ptZone;
            this.jpegUsed = jpegUsed;
            // Stored as the same array reference, not copied; it may be null, and jpegUsed is not
            // checked against it.
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
            // The constructor does not check or limit the normalized values; they are stored
            // exactly as passed.
            this.xNorm = xNorm;
            this.yNorm = yNorm;
            this.zNorm = zNorm;
            this.hNorm = hNorm;
            this.wNorm = wNorm;
            // The predicted position shares its axes with the current position, so the two can be
            // compared axis by axis.
            this.xNormPredict = xNormPredict;
            this.yNormPredict = yNormPredict;
            this.zNormPredict = zNormPredict;
        }

        uint cameraUID;
        int alertType;
        int cameraFunctionModule;
        int objectClassification;
        int ptZone;
        bool jpegUsed;
        byte[] jpegImage;
        string svgOverlay;
        /// <summary>
        /// Position, size and prediction values are kept in the same order as the constructor
        /// parameters.
        /// </summary>
        float xNorm;
        float yNorm;
        float zNorm;
        float hNorm;
        float wNorm;
        float xNormPredict;
        float yNormPredict;
        float zNormPredict;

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
        /// <summary>
        /// None of the float properties checks the value it returns, so NaN or out-of-range values
        /// can reach the receiver.
        /// </summary>
        [SoapIgnore]
        public float XNorm
        {
            get { return this.xNorm; }
        }
        [SoapIgnore]
        public float YNorm
        {
            get { return this.yNorm; }
        }
        [SoapIgnore]
        public float ZNorm
        {
            get { return this.zNorm; }
        }
        [SoapIgnore]
        public float HNorm
        {
            get { return this.hNorm; }
        }
        [SoapIgnore]
        public float WNorm
        {
            get { return this.wNorm; }
        }
        [SoapIgnore]
        public float XNormPredict
        {
            get { return this.xNormPredict; }
        }
        [SoapIgnore]
        public float YNormPredict
        {
            get { return this.yNormPredict; }
        }
        [SoapIgnore]
        public float ZNormPredict
        {
            get { return this.zNormPredict; }
        }
    }
}
