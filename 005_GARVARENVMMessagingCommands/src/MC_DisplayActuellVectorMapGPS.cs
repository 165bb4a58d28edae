/*
 * Describes an object for the 2D vector display. Besides the identity, status, info list and
 * device fields it shares with MC_Display3DObjectMapGPS, it carries a reference point P0 as GPS
 * and Cartesian coordinates, azimuth, elevation and distance values, a horizontal opening angle, a
 * rotation angle, and normalized height and width. The constructor copies all eighteen arguments
 * into private fields, and the SoapIgnore-marked getters return them unchanged.
 */
using System;
using System.Xml.Serialization;
namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable()]
    public class MC_DisplayActuellVectorMapGPS : XmlCommand
    {
        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        /// <summary>
        /// Device UID and type are stored unchecked; the type is a free string.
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
        /// Exposed here as ObjectStatus, while MC_Display3DObjectMapGPS exposes the same field as
        /// ObjectStatusSub.
        /// </summary>
        private int objectStatus;
        [SoapIgnore]
        public int ObjectStatus
        {
            get { return objectStatus; }
        }
        /// <summary>
        /// The array reference is stored as passed; the getter returns the same array, so element
        /// changes made by the sender remain visible.
        /// </summary>
        private ObjectInfo[] objectInfoList;
        [SoapIgnore]
        public ObjectInfo[] ObjectInfoList
        {
            get { return objectInfoList; }
        }

        /// <summary>
        /// Device number and name are stored beside the UID without any consistency check.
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
        /// P0 is kept twice, once as GPS and once in Cartesian form. The class does not convert
        /// between them or check that they agree.
        /// </summary>
        private GPSCoordinate gpsCoordinateP0;
        [SoapIgnore]
        public GPSCoordinate GPSCoordinateP0 { 
            get
            { 
                return gpsCoordinateP0;
            } 
        }

        private CartesianCoordinate cartesianCoordinateP0;
        [SoapIgnore]
        public CartesianCoordinate CartesianCoordinateP0 { 
            get
            {
                return cartesianCoordinateP0;
            } 
        }

        /// <summary>
        /// Azimuth, elevation and distance are plain floats with no unit or range fixed in this
        /// class; they are stored as given.
        /// </summary>
        private float objectAzimut;
        [SoapIgnore]
        public float ObjectAzimut
        {
            get
            {
                return objectAzimut;
            }
        }
        private float objectElevation;
        [SoapIgnore]
        public float ObjectElevation
        {
            get
            {
                return objectElevation;
            }
        }
        private float objectDistance;
        [SoapIgnore]
        public float ObjectDistance
        {
            get
            {
                return objectDistance;
            }
        }
        /// <summary>
        /// The opening and rotation angles are likewise raw floats; negative values are not
        /// normalized into any range.
        /// </summary>
        private float openAngleHorz;
        [SoapIgnore]
        public float OpenAngleHorz
        {
            get
            {
                return openAngleHorz;
            }
        }
        private float rotationAngle;
        [SoapIgnore]
        public float RotationAngle
        {
            get
            {
                return rotationAngle;
            }
        }
        /// <summary>
        /// Height and width are stored without clamping.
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
        /// Anzeige von vektoriellen Koordinaten im 2D-Display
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
        public MC_DisplayActuellVectorMapGPS(uint managementUID, uint genericDeviceUID, string genericDeviceType,
            uint objectID, string objectType, int objectStatus, ObjectInfo[] objectInfoList, uint genericDeviceNumber,
            string genericDeviceName, GPSCoordinate gpsCoordinateP0, CartesianCoordinate cartesianCoordinateP0,
            float objectAzimut, float objectElevation, float objectDistance, float openAngleHorz, float rotationAngle,
            float hNorm, float wNorm) :
        base(XmlCommandID.MC_DisplayActuellVectorMapGPS)
        {
            // Every argument is copied one-to-one, with nothing validated or derived.
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
            this.objectStatus = objectStatus;
            this.objectInfoList = objectInfoList;
            this.genericDeviceNumber = genericDeviceNumber;
            this.genericDeviceName = genericDeviceName;
            // From here on the arguments are the geometry values: P0 in both coordinate forms,
            // then azimuth, elevation, distance, opening angle, rotation angle, height and width.
            this.gpsCoordinateP0 = gpsCoordinateP0;
            this.cartesianCoordinateP0 = cartesianCoordinateP0;
            // Seven float arguments come in a row; swapping any two still compiles, so callers
            // must keep the declared order.
            this.objectAzimut = objectAzimut;
            this.objectElevation = objectElevation;
            this.objectDistance = objectDistance;
            this.openAngleHorz = openAngleHorz;
            this.rotationAngle = rotationAngle;
            this.hNorm = hNorm;
            this.wNorm = wNorm;
        }
    }
}
