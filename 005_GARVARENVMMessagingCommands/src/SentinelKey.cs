using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class SentinelKey
    {
        public string Vendor { get; set; }
        public string KeyID { get; set; }
        public string KeyType { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// Serializable record of four strings set in one constructor call in the order vendor, key
        /// ID, key type, version; none of them is checked or changed.
        /// </summary>
        public SentinelKey(string vendor, string keyID, string keyType, string version)
        {
            Vendor = vendor;
            KeyID = keyID;
            KeyType = keyType;
            Version = version;
        }
    }
}
