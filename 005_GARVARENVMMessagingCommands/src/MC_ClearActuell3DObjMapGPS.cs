using System;
using System.Xml.Serialization;
namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Clears one 3D object from the display. The object is identified by management, device and
    /// object keys only, with no coordinates.
    /// </summary>
    [Serializable()]
    public class MC_ClearActuell3DObjMapGPS : XmlCommand
    {
        /// <summary>
        /// The private fields carry the serialized data. The SoapIgnore getters only expose them
        /// read-only.
        /// </summary>
        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        private uint genericDeviceUID;
        [SoapIgnore]
        public uint GenericDeviceUID
        {
            get { return genericDeviceUID; }
        }
        private string genericDeviceType;
        [SoapIgnore]
        public string GenericDeviceType
        {
            get { return genericDeviceType; }
        }
        /// <summary>
        /// ObjectID and ObjectType together name the object to clear, so they should match the
        /// values sent earlier in the display message.
        /// </summary>
        private uint objectID;
        [SoapIgnore]
        public uint ObjectID
        {
            get { return objectID; }
        }
        private string objectType;
        [SoapIgnore]
        public string ObjectType
        {
            get { return objectType; }
        }
        /// <summary>
        /// Löscht das ausgewählte 3D Model im Display
        /// </summary>
        /// <param name="managementUID">Eindeutige Kennung des Managements im System</param>
        /// <param name="genericDeviceUID">Eindeutige Kennung des GenericDevices im System</param>
        /// <param name="genericDeviceType">Typ des GenericDevices im System</param>
        /// <param name="objectID">Server eindeutige Kennung des Objektes (ORTS-Freund/ORTS-Feind-Nummer)</param>
        /// <param name="objectType">Eindeutige Kennung des Objekttype</param>
        public MC_ClearActuell3DObjMapGPS(uint managementUID, uint genericDeviceUID,
            string genericDeviceType, uint objectID, string objectType) : base(XmlCommandID.MC_ClearActuell3DObjMapGPS)
        {
            // The three uint and two string arguments are assigned in order. Swapping the two uint
            // arguments or the two string arguments at a call site still compiles.
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
        }

    }
}
