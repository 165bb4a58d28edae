/*
 * Carries a CM_TransferHaspV2CFile command that holds the haspV2CFile content as a plain string,
 * with a management UID and a controll instance. All three are set once in the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CM_TransferHaspV2CFile : XmlCommand
    {
        private uint managementUID;
        private string haspV2CFile;
        private int controllInstance;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public string HaspV2CFile
        {
            get { return haspV2CFile; }
        }
        
        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }

        /// <summary>
        /// The string is stored unchanged and unchecked, so a null or empty value reaches the
        /// HaspV2CFile getter as given.
        /// </summary>
        public CM_TransferHaspV2CFile(uint managementUID, string haspV2CFile, int controllInstance)
            : base(XmlCommandID.CM_TransferHaspV2CFile)
        {
            this.managementUID = managementUID;
            this.haspV2CFile = haspV2CFile;
            this.controllInstance = controllInstance;
        }
    }
}
