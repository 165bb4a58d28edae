/*
 * Sends a list of ClientSetting objects as an XmlCommand tagged MC_ReplyExternalClientSettings,
 * holding them only as the byte array from Compression.Compress. ClientSettingList calls
 * Compression.Decompress on every read and casts the result back to ClientSetting[]. If that
 * result is some other type, the cast throws.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyExternalClientSettings : XmlCommand
    {
        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID
        {
            get { return this.managementUID; }
        }

        private uint managementUID;

        [System.Xml.Serialization.SoapIgnore]
        public ClientSetting[] ClientSettingList
        {
            get { return (ClientSetting[])Compression.Decompress(this.clientSettingList); }
        }

        private byte[] clientSettingList;

        public MC_ReplyExternalClientSettings
            (
            uint managementUID,
            ClientSetting[] clientSettingList
            )
            : base(XmlCommandID.MC_ReplyExternalClientSettings)
        {
            this.managementUID = managementUID;
            this.clientSettingList = Compression.Compress(clientSettingList);
        }
    }
}
