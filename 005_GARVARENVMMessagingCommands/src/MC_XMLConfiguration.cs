/*
 * Carries an MC_XMLConfiguration command delivering configuration text, with an int config
 * version, for a controll ID and instance under a management UID. The text arrives as a string and
 * is stored as the byte array from Compression.StringToArray. The XMLConfig getter turns it back
 * with Compression.ArrayToString.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_XMLConfiguration : XmlCommand
    {
        private uint managementUID;
        private int controllID;
        private int controllInstance;
        /// <summary>
        /// Only this converted array is kept, so no copy of the original string remains in the
        /// command.
        /// </summary>
        private byte[] xmlConfig;
        private int versionConfig;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public int ControllID
        {
            get { return controllID; }
        }

        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        
        [SoapIgnore]
        public string XMLConfig
        {
            // The conversion runs on every read, and nothing here parses or validates the XML.
            get { return Compression.ArrayToString(xmlConfig); }
        }

        [SoapIgnore]
        public int VersionConfig
        {
            get { return versionConfig; }
        }

        public MC_XMLConfiguration(uint managementUID, int controllID, int controllInstance, string xmlConfig, int versionConfig)
            : base(XmlCommandID.MC_XMLConfiguration)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            this.versionConfig = versionConfig;
        }
    }
}
