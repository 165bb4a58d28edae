/*
 * Carries an MC_ReplySensorProg command for one camera under a management UID and controll
 * instance. The sensorProg text is passed in as a string but held as a byte array, and the getter
 * rebuilds the string from that array.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplySensorProg : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        /// <summary>
        /// Filled by Compression.StringToArray in the constructor. Only this array form is kept,
        /// not the original string.
        /// </summary>
        private byte[] sensorProg;
        private int controllInstance;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        
        [SoapIgnore]
        public string SensorProg
        {
            // Calls Compression.ArrayToString on every read, so repeated reads repeat the
            // conversion.
            get { return Compression.ArrayToString(sensorProg); }
        }

        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }

        public MC_ReplySensorProg(uint managementUID, uint cameraUID, string sensorProg, int controllInstance)
            : base(XmlCommandID.MC_ReplySensorProg)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.sensorProg = Compression.StringToArray(sensorProg);
            this.controllInstance = controllInstance;
        }
    }
}
