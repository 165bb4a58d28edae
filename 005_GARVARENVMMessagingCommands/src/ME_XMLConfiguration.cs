/*
 * Carries an XML configuration for a control ID and instance, with a version number.
 * Compression.StringToArray turns the string into a byte array in the constructor, and only that
 * form is kept. XMLConfig turns it back with Compression.ArrayToString.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_XMLConfiguration : XmlCommand
    {
        private int controllID;
        private int controllInstance;

        private byte[] xmlConfig;
        
        private int versionConfig;

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID
        {
            get { return controllID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public string XMLConfig
        {
            get { return Compression.ArrayToString(xmlConfig); }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int VersionConfig
        {
            get { return versionConfig; }
        }

        public ME_XMLConfiguration(int controllID, int controllInstance, string xmlConfig, int versionConfig)
            : base(XmlCommandID.ME_XMLConfiguration)
        {
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
        }
    }
}
