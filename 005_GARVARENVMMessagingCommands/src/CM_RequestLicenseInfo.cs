/*
 * Carries a CM_RequestLicenseInfo command whose only payload is the management UID given to the
 * constructor. No setter exists, so the value cannot change later.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CM_RequestLicenseInfo : XmlCommand
    {
        private uint managementUID;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        public CM_RequestLicenseInfo(uint managementUID)
            : base(XmlCommandID.CM_RequestLicenseInfo)
        {
            this.managementUID = managementUID;
        }
    }
}
