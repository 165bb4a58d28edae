using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // request the best PTCamera for the mouse action
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_RequestRelevantPTCamera" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" SITE_PLAN_UID="xxx" X_DATA="xxx" Y_DATA="xxx" Z_DATA="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_RequestRelevantPTCamera : XmlCommand
    {
        /// <summary>
        /// Asks the manager which PT camera fits a point on the given site plan; the result is not
        /// carried here.
        /// </summary>
        private uint managementUID;
        private uint sitePlanUID;
        private float xData;
        private float yData;
        private float zData;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint SitePlanUID
        {
            get { return sitePlanUID; }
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
        /// The three float coordinates are stored unchanged, so fractional positions such as 3.75
        /// survive.
        /// </summary>
        public CM_RequestRelevantPTCamera(uint managementUID, uint sitePlanUID, float xData, float yData, float zData) : base(XmlCommandID.CM_RequestRelevantPTCamera)
        {
			this.managementUID = managementUID;
			this.sitePlanUID = sitePlanUID;
            this.xData = xData;
            this.yData = yData;
            this.zData = zData;
		}
    }
}
