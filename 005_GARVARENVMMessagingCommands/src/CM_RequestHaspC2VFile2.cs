/*
 * Carries a request with command ID CM_RequestHaspC2VFile2, naming a management UID, a key ID and
 * a controll instance. The constructor sets all three values and the getters only read them
 * afterwards. Each getter is marked SoapIgnore, so SOAP-encoded XmlSerializer output leaves it
 * out.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CM_RequestHaspC2VFile2 : XmlCommand
    {
        private uint managementUID;
        private string keyID;
        private int controllInstance;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public string KeyID
        {
            get { return keyID; }
        }

        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }

        public CM_RequestHaspC2VFile2(uint managementUID, string keyID, int controllInstance)
            : base(XmlCommandID.CM_RequestHaspC2VFile2)
        {
            this.managementUID = managementUID;
            this.keyID = keyID;
            this.controllInstance = controllInstance;
        }
    }
}
