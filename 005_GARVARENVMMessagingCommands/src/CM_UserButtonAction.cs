using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // Perform an User Action on a user defined Button
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_UserButtonAction" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" BUTTON_UID="xxx" BUTTON_TRIGGER_TYPE="xxx" ADD_DATA_1="xxx" ADD_DATA_2="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_UserButtonAction : XmlCommand
    {
        /// <summary>
        /// Unlike CM_ButtonAction, this command names the button by its UID and carries no function
        /// type or strings.
        /// </summary>
        private uint managementUID;
        private uint buttonUID;
        private int buttonTriggerType;
        private int addData1;
        private int addData2;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint ButtonUID
        {
            get { return buttonUID; }
        }
        [SoapIgnore]
        public int ButtonTriggerType
        {
            get { return buttonTriggerType; }
        }
        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }
        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }

        /// <summary>
        /// All arguments are stored unchanged, with the command id fixed to CM_UserButtonAction.
        /// </summary>
        public CM_UserButtonAction(uint managementUID, uint buttonUID, int buttonTriggerType, int addData1, int addData2) : base(XmlCommandID.CM_UserButtonAction)
        {
			this.managementUID = managementUID;
			this.buttonUID = buttonUID;
			this.buttonTriggerType = buttonTriggerType;
            this.addData1 = addData1;
            this.addData2 = addData2;
		}
    }
}
