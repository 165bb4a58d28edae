/*
 * Carries an MC_PanTiltReplyAbsPos command with one camera's absolute position under a management
 * UID. Pan, tilt and magnification are floats, and zoom and focus are ints. The constructor fixes
 * every value, and nothing changes them later.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_PanTiltReplyAbsPos : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        /// <summary>
        /// No range or unit is enforced on these floats, so NaN or infinity is stored as given.
        /// </summary>
        private float absPan;
        private float absTilt;
        private float absMag;
        /// <summary>
        /// Zoom and focus are plain ints with no bounds applied, and negative values are kept too.
        /// </summary>
        private int absZoom;
        private int absFocus;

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
        public float AbsPan
        {
            get { return absPan; }
        }
        
        [SoapIgnore]
        public float AbsTilt
        {
            get { return absTilt; }
        }
        
        [SoapIgnore]
        public float AbsMag
        {
            get { return absMag; }
        }
        
        [SoapIgnore]
        public int AbsZoom
        {
            get { return absZoom; }
        }

        [SoapIgnore]
        public int AbsFocus
        {
            get { return absFocus; }
        }

        /// <summary>
        /// Pan, tilt and mag are adjacent float parameters, and zoom and focus are adjacent ints,
        /// so swapping two of them still compiles and misplaces the reading.
        /// </summary>
        public MC_PanTiltReplyAbsPos(uint managementUID, uint cameraUID, float absPan, float absTilt, float absMag, int absZoom, int absFocus)
            : base(XmlCommandID.MC_PanTiltReplyAbsPos)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.absPan = absPan;
            this.absTilt = absTilt;
            this.absMag = absMag;
            this.absZoom = absZoom;
            this.absFocus = absFocus;
        }
    }
}
