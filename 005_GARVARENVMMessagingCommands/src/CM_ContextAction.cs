using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // Perform a context action on a device
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_ContextAction" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" CONTEXT_ACTION_TYPE="xxx" DEVICE_UID="xxx" ADD_DATA_1="xxx" ADD_DATA_2="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_ContextAction : XmlCommand
    {
        /// <summary>
        /// The getters are read-only, so a command is fixed once constructed.
        /// </summary>
        private uint managementUID;
        private int contextActionType;
        private uint deviceUID;
        private int addData1;
        private int addData2;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public int ContextActionType
        {
            get { return contextActionType; }
        }
        [SoapIgnore]
        public uint DeviceUID
        {
            get { return deviceUID; }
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
        /// Values pass through unchecked; the meaning of the two additional data fields depends on
        /// the context action type.
        /// </summary>
        public CM_ContextAction(uint managementUID, int contextActionType, uint deviceUID, int addData1, int addData2)
            : base(XmlCommandID.CM_ContextAction)
        {
            this.managementUID = managementUID;
            this.contextActionType = contextActionType;
            this.deviceUID = deviceUID;
            this.addData1 = addData1;
            this.addData2 = addData2;
        }
    }
}
