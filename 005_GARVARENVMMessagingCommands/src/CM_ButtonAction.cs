using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // Perform an User Action on a Button
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_ButtonAction" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" BUTTON_TRIGGER_TYPE="xxx" BUTTON_FUNCTION_TYPE="xxx" ADD_DATA_1="xxx" ADD_DATA_2="xxx" ADD_STRING_1="xxx" ADD_STRING_2="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_ButtonAction : XmlCommand
    {
        private uint managementUID;
        private int buttonTriggerType;
        private int buttonFunctionType;
        private int addData1;
        private int addData2;
        /// <summary>
        /// The two strings are stored as passed and may be null; nothing here replaces a null with
        /// an empty string.
        /// </summary>
        private string addString1;
        private string addString2;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public int ButtonTriggerType
        {
            get { return buttonTriggerType; }
        }
        [SoapIgnore]
        public int ButtonFunctionType
        {
            get { return buttonFunctionType; }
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
        [SoapIgnore]
        public string AddString1
        {
            get { return addString1; }
        }
        [SoapIgnore]
        public string AddString2
        {
            get { return addString2; }
        }

        /// <summary>
        /// The base call sets the command id to CM_ButtonAction; no argument is validated or
        /// converted.
        /// </summary>
        public CM_ButtonAction(uint managementUID, int buttonTriggerType, int buttonFunctionType, int addData1, int addData2, string addString1, string addString2) : base(XmlCommandID.CM_ButtonAction)
        {
			this.managementUID = managementUID;
			this.buttonTriggerType = buttonTriggerType;
            this.buttonFunctionType = buttonFunctionType;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addString1 = addString1;
            this.addString2 = addString2;
		}
    }
}
