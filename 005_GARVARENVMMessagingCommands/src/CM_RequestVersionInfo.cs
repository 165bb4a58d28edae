/*
 * Carries a CM_RequestVersionInfo command with only a management UID. The constructor takes the
 * UID, and afterwards only the ManagementUID getter can read it.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CM_RequestVersionInfo : XmlCommand
    {
        private uint managementUID;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        public CM_RequestVersionInfo(uint managementUID)
            : base(XmlCommandID.CM_RequestVersionInfo)
        {
            this.managementUID = managementUID;
        }
    }
}
