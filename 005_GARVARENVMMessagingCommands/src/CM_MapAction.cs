using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // Perform an User Action on the Map (SitePlan)
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_MapAction" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" MOUSE_TRIGGER_TYPE="xxx" MAP_FUNCTION_TYPE="xxx" CAMERA_UID="xxx" X_DATA="xxx" Y_DATA="xxx" Z_DATA="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_MapAction : XmlCommand
    {
        /// <summary>
        /// The fields hold the message payload; the public getters are marked SoapIgnore so only
        /// these private fields carry the values when the object is serialized.
        /// </summary>
        private uint managementUID;
        private int mouseTriggerType;
        private int mapFunctionType;
        private uint cameraUID;
        /// <summary>
        /// Coordinates are floats, so a map point such as 12.5 keeps its fraction on the way
        /// through.
        /// </summary>
        private float xData;
        private float yData;
        private float zData;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public int MouseTriggerType
        {
            get { return mouseTriggerType; }
        }
        [SoapIgnore]
        public int MapFunctionType
        {
            get { return mapFunctionType; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public float XData
        {
            get { return xData; }
        }
        [SoapIgnore]
        public float YData
        {
            get { return yData; }
        }
        [SoapIgnore]
        public float ZData
        {
            get { return zData; }
        }

        /// <summary>
        /// All seven values are stored as given, with no range or null checks; the base call fixes
        /// the command id to CM_MapAction.
        /// </summary>
        public CM_MapAction(uint managementUID, int mouseTriggerType, int mapFunctionType, uint cameraUID, float xData, float yData, float zData) : base(XmlCommandID.CM_MapAction)
        {
            this.managementUID = managementUID;
            this.mouseTriggerType = mouseTriggerType;
            this.mapFunctionType = mapFunctionType;
            this.cameraUID = cameraUID;
            this.xData = xData;
            this.yData = yData;
            this.zData = zData;
        }
    }
}
