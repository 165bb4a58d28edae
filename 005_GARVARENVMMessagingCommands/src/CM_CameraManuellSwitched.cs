using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // camera management
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_CameraManuellSwitched" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" CAMERA_UID="xxx" SWITCHED_ON="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_CameraManuellSwitched : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private bool switchedOn;
        /// <summary>
        /// The controll instance is carried in this class but is not listed in the protocol line
        /// above.
        /// </summary>
        private int controllInstance;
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
        public bool SwitchedOn
        {
            get { return switchedOn; }
        }
        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }

        /// <summary>
        /// All four values are stored as given; the command id is CM_CameraManuellSwitched.
        /// </summary>
        public CM_CameraManuellSwitched(uint managementUID, uint cameraUID, bool switchedOn, int controllInstance) : base(XmlCommandID.CM_CameraManuellSwitched)
        {
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.switchedOn = switchedOn;
            this.controllInstance = controllInstance;
		}
    }
}
