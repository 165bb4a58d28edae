/*
 * Carries an MC_ReplyVariantsSensor command with three text payloads (standard variants, customer
 * variants and default programming) plus a management UID and controll instance. Each text goes
 * through Compression.StringToArray in the constructor and comes back through
 * Compression.ArrayToString in its getter.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyVariantsSensor : XmlCommand
    {
        private uint managementUID;
        /// <summary>
        /// These three arrays are the only stored form of the texts, and no original string is
        /// kept.
        /// </summary>
        private byte[] standardVariantsSensor;
        private byte[] customerVariantsSensor;
        private byte[] defaultProgrammingSensor;
        private int controllInstance;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public string StandardVariantsSensor
        {
            // The conversion runs on each call, so reading all three getters runs ArrayToString
            // three times.
            get { return Compression.ArrayToString(standardVariantsSensor); }
        }
        
        [SoapIgnore]
        public string CustomerVariantsSensor
        {
            get { return Compression.ArrayToString(customerVariantsSensor); }
        }
        
        [SoapIgnore]
        public string DefaultProgrammingSensor
        {
            get { return Compression.ArrayToString(defaultProgrammingSensor); }
        }

        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        /// <summary>
        /// The three string parameters are adjacent and share a type, so passing them out of order
        /// compiles and swaps the payloads.
        /// </summary>
        public MC_ReplyVariantsSensor(uint managementUID, string standardVariantsSensor, string customerVariantsSensor, string defaultProgrammingSensor, int controllInstance)
            : base(XmlCommandID.MC_ReplyVariantsSensor)
        {
            this.managementUID = managementUID;
            this.standardVariantsSensor = Compression.StringToArray(standardVariantsSensor);
            this.customerVariantsSensor = Compression.StringToArray(customerVariantsSensor);
            this.defaultProgrammingSensor = Compression.StringToArray(defaultProgrammingSensor);
            this.controllInstance = controllInstance;
        }
    }
}
