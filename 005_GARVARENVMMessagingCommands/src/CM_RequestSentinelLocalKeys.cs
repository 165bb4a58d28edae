/*
 * Carries a CM_RequestSentinelLocalKeys command with a management UID and a controll instance.
 * Both are set once by the constructor and are only readable afterwards.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CM_RequestSentinelLocalKeys : XmlCommand
    {
        private uint managementUID;
        private int controllInstance;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }

        /// <summary>
        /// Every instance passes the same XmlCommandID.CM_RequestSentinelLocalKeys to the base
        /// constructor, and neither argument is checked.
        /// </summary>
        public CM_RequestSentinelLocalKeys(uint managementUID, int controllInstance)
            : base(XmlCommandID.CM_RequestSentinelLocalKeys)
        {
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
        }
    }
}
