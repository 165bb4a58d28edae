using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // set camera to monitor
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_CamMon" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" CAMERA_UID="xxx" MONITOR_UID="xxx" DISPLAY_TYPE="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_CamMon : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private uint monitorUID;
        /// <summary>
        /// Display type is a plain int, so any value is accepted here and interpreted only by the
        /// receiver.
        /// </summary>
        private int displayType;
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
        public uint MonitorUID
        {
            get { return monitorUID; }
        }
        [SoapIgnore]
        public int DisplayType
        {
            get { return displayType; }
        }

        /// <summary>
        /// The camera and monitor UIDs are stored as given; the base call sets the command id to
        /// CM_CamMon.
        /// </summary>
        public CM_CamMon(uint managementUID, uint cameraUID, uint monitorUID, int displayType) : base(XmlCommandID.CM_CamMon)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.monitorUID = monitorUID;
            this.displayType = displayType;
        }
    }
}
