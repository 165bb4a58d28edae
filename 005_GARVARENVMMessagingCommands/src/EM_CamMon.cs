/*
 * Carries a camera UID, a monitor UID and an int display type under the fixed EM_CamMon id given
 * to the XmlCommand base. The getters return these values unchanged.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_CamMon : XmlCommand
    {
        private uint cameraUID;
        private uint monitorUID;
        /// <summary>
        /// Any int is accepted; no mapping is done here.
        /// </summary>
        private int displayType;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint MonitorUID
        {
            get { return monitorUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int DisplayType
        {
            get { return displayType; }
        }

        public EM_CamMon(uint cameraUID, uint monitorUID, int displayType) : base(XmlCommandID.EM_CamMon)
        {
            this.cameraUID = cameraUID;
            this.monitorUID = monitorUID;
            this.displayType = displayType;
        }
    }
}
