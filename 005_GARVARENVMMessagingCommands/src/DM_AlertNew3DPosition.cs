using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Position update for an existing alarm object, with flags for leaving the detection area and
    /// for entering a new PT zone.
    /// </summary>
    [Serializable]
    public class DM_AlertNew3DPosition : XmlCommand
    {
        /// <param name="xNorm">The normalized position of the object on x-axis.</param>
        /// <param name="yNorm">The normalized position of the object on y-axis.</param>
        /// <param name="zNorm">The normalized position of the object on z-axis.</param>
        /// <param name="hNorm">The normalized height of the object.</param>
        /// <param name="wNorm">The normalized width of the object.</param>
        /// <param name="xNormPredict">The normalized predicted position of the object on x-axis.</param>
        /// <param name="yNormPredict">The normalized predicted position of the object on y-axis.</param>
        /// <param name="zNormPredict">The normalized predicted position of the object on z-axis.</param>
        public DM_AlertNew3DPosition( uint cameraUID, int cameraFunctionModule, int objectClassification, float xNorm, float yNorm, float zNorm,
            float hNorm, float wNorm, float xNormPredict, float yNormPredict, float zNormPredict, bool leftDetArea, bool newPTZone, int ptZone )
            : base( XmlCommandID.DM_AlertNew3DPosition )
        {
            this.cameraUID = cameraUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.objectClassification = objectClassification;
            // Normalized values are stored as passed, with no range check.
            this.xNorm = xNorm;
            this.yNorm = yNorm;
            this.zNorm = zNorm;
            this.hNorm = hNorm;
            this.wNorm = wNorm;
            this.xNormPredict = xNormPredict;
            this.yNormPredict = yNormPredict;
            this.zNormPredict = zNormPredict;
            this.leftDetArea = leftDetArea;
            // The constructor never checks newPTZone against ptZone; it stores ptZone even when
            // newPTZone is false.
            this.newPTZone = newPTZone;
            this.ptZone = ptZone;
        }

        uint cameraUID;
        int cameraFunctionModule;
        int objectClassification;
        float xNorm;
        float yNorm;
        float zNorm;
        float hNorm;
        float wNorm;
        float xNormPredict;
        float yNormPredict;
        float zNormPredict;
        bool leftDetArea;
        bool newPTZone;
        int ptZone;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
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

        /// <summary>
        /// Set by the constructor parameter leftDetArea, stored without change.
        /// </summary>
        [SoapIgnore]
        public bool LeftDetArea
        {
            get { return this.leftDetArea; }
        }

        [SoapIgnore]
        public bool NewPTZone
        {
            get { return this.newPTZone; }
        }

        [SoapIgnore]
        public int PTZone
        {
            get { return this.ptZone; }
        }
    }
}
