/*
 * Defines two message objects for the 3D object display. MC_Display3DObjectMapGPS describes an
 * object to show, with its owning device, identity, status, info list, display mode, GPS and
 * Cartesian position and normalized size. MC_Clear3DObjMapGPS names an object to remove using only
 * the management UID, device UID and type, object ID and object type. Both copy their constructor
 * arguments into private fields and expose them through read-only SoapIgnore-marked properties.
 * The clear command carries exactly the first five values of the display command, so a clear
 * message can be built from the identity fields of a display message.
 */
using System;
using System.Xml.Serialization;
namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable()]
    public class MC_Display3DObjectMapGPS : XmlCommand
    {
        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        /// <summary>
        /// Stored as given; the device type is a free string, not an enumeration.
        /// </summary>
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
        /// Unsigned object ID, stored as given; zero is not treated specially.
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
        /// Exposed through the property ObjectStatusSub; the value is a raw int with no mapping
        /// here.
        /// </summary>
        private int objectStatus;
        [SoapIgnore]
        public int ObjectStatusSub
        {
            get { return objectStatus; }
        }
        /// <summary>
        /// The array reference is stored as passed, so the getter returns that same array and
        /// changes to its elements remain visible through this object; null is accepted.
        /// </summary>
        private ObjectInfo[] objectInfoList;
        [SoapIgnore]
        public ObjectInfo[] ObjectInfoList
        {
            get { return objectInfoList; }
        }
        /// <summary>
        /// Device number and name are kept next to the device UID; the class does not check that
        /// they match.
        /// </summary>
        private uint genericDeviceNumber;
        [SoapIgnore]
        public uint GenericDeviceNumber
        {
            get { return genericDeviceNumber; }
        }
        private string genericDeviceName;
        [SoapIgnore]
        public string GenericDeviceName
        {
            get { return genericDeviceName; }
        }
        /// <summary>
        /// Raw int selecting the display mode; the class itself does not branch on it.
        /// </summary>
        private int mode3DObject;
        [SoapIgnore]
        public int Mode3DObject
        {
            get { return mode3DObject; }
        }
        /// <summary>
        /// Both a GPS and a Cartesian position are kept. The class neither converts between them
        /// nor checks that they agree, and either may be left at whatever the caller passed.
        /// </summary>
        private GPSCoordinate gpsCoordinate;
        [SoapIgnore]
        public GPSCoordinate GPSCoordinate
        {
            get
            {
                return gpsCoordinate;
            }
        }
        private CartesianCoordinate cartesianCoordinate;
        [SoapIgnore]
        public CartesianCoordinate CartesianCoordinate
        {
            get
            {
                return cartesianCoordinate;
            }
        }

        /// <summary>
        /// Both sizes are plain floats, stored without clamping to any range.
        /// </summary>
        private float hNorm;
        [SoapIgnore]
        public float HNorm
        {
            get
            {
                return hNorm;
            }
        }
        private float wNorm;
        [SoapIgnore]
        public float WNorm
        {
            get
            {
                return wNorm;
            }
        }
        /// <summary>
        /// Anzeige eines 3D Objekts im Display
        /// </summary>
        /// <param name="managementUID">Eindeutige Kennung des Managements im System</param>
        /// <param name="genericDeviceUID">Eindeutige Kennung des GenericDevices im System</param>
        /// <param name="genericDeviceType">Typ des GenericDevices im System</param>
        /// <param name="objectID">Server eindeutige Kennung des Objektes (ORTS-Freund/ORTS-Feind-Nummer)</param>
        /// <param name="objectType">Eindeutige Kennung des Objekttype</param>
        /// <param name="objectStatus">Eindeutige Kennung des Objektestatus</param>
        /// <param name="objectInfoList">Eindeutige Kennung der Objektinformationen</param>
        /// <param name="genericDeviceNumber">Sichtbarer Nummer des Geräts</param>
        /// <param name="genericDeviceName">Menschenlesbarer Name das Kameratyps</param>
        /// <param name="mode3DObject">Ausgabeart des 3D Objekts</param>
        /// <param name="gpsCoordinate">Globale Koordinaten GPS</param>
        /// <param name="cartesianCoordinate">Lokales Kartesisches KOS</param>
        /// <param name="hNorm">Normierte Hoehe</param>
        /// <param name="wNorm">Normierte Breite</param>
        public MC_Display3DObjectMapGPS(uint managementUID, uint genericDeviceUID, string genericDeviceType,
            uint objectID, string objectType, int objectStatus, ObjectInfo[] objectInfoList, uint genericDeviceNumber,
            string genericDeviceName, int mode3DObject, GPSCoordinate gpsCoordinate, CartesianCoordinate cartesianCoordinate,
            float hNorm, float wNorm)
            : base(XmlCommandID.MC_Display3DObjectMapGPS)
        {
            // Every argument is copied one-to-one; nothing is validated or derived.
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
            this.objectStatus = objectStatus;
            this.objectInfoList = objectInfoList;
            this.genericDeviceNumber = genericDeviceNumber;
            this.genericDeviceName = genericDeviceName;
            this.mode3DObject = mode3DObject;
            this.gpsCoordinate = gpsCoordinate;
            this.cartesianCoordinate = cartesianCoordinate;
            this.hNorm = hNorm;
            this.wNorm = wNorm;
        }

    }
    /// <summary>
    /// Removal counterpart that carries only the identity values of MC_Display3DObjectMapGPS.
    /// </summary>
    [Serializable()]
    public class MC_Clear3DObjMapGPS : XmlCommand
    {
        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        /// <summary>
        /// Uses the same types as the matching fields of the display command, so values can be
        /// copied across without conversion.
        /// </summary>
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
        /// Arguments are stored as given; the base call passes XmlCommandID.MC_Clear3DObjMapGPS to
        /// XmlCommand.
        /// </summary>
        public MC_Clear3DObjMapGPS(uint managementUID, uint genericDeviceUID,
        string genericDeviceType,
        uint objectID,
        string objectType) : base(XmlCommandID.MC_Clear3DObjMapGPS)
        {
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
        }
    }
}
