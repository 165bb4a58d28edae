/*
 * Describes one object reported by a generic device as a command tagged
 * MC_DisplayActuell3DObjMapGPS. The constructor fixes fifteen values, and getter-only properties
 * read them back with no conversion. They range from identifiers and type strings to two GPS and
 * two Cartesian coordinates and two float norms. No member here relates the GPS and Cartesian
 * forms to each other or checks any value.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_DisplayActuell3DObjMapGPS : XmlCommand
    {
        private uint managementUID;
        private uint genericDeviceUID;
        private string genericDeviceType;
        /// <summary>
        /// objectStatus is a plain int, so any value is accepted; the class defines no allowed set.
        /// </summary>
        private uint objectID;
        private string objectType;
        private int  objectStatus;
        /// <summary>
        /// The array is stored by reference, so the caller and every reader of ObjectInfoList share
        /// the same elements; a null array stays null.
        /// </summary>
        private ObjectInfo[] objectInfoList;
        private uint genericDeviceNumber;
        private string genericDeviceName;
        /// <summary>
        /// The T0 and Tn fields form pairs, one pair per coordinate system. The class stores both
        /// ends of each pair as given and never compares or orders them.
        /// </summary>
        private GPSCoordinate gpsCoordinateT0;
        private GPSCoordinate gpsCoordinateTn;
        private CartesianCoordinate cartesianCoordinateT0;
        private CartesianCoordinate cartesianCoordinateTn;
        /// <summary>
        /// hNorm and wNorm are unchecked floats, so NaN, negative or out-of-range values pass
        /// through untouched.
        /// </summary>
        private float hNorm;
        private float wNorm;
            
        #region Properties
        [SoapIgnore]
        public uint ManagementUID
        {
            get
            { return this.managementUID; }
        }

        [SoapIgnore]
        public uint GenericDeviceUID
        {
            get
            { return this.genericDeviceUID; }
        }


        [SoapIgnore]
        public string GenericDeviceType
        {
            get
            { return this.genericDeviceType; }
        }

        [SoapIgnore]
        public uint ObjectID
        {
            get
            { return this.objectID; }
        }

        [SoapIgnore]
        public string ObjectType
        {
            get
            { return this.objectType; }
        }

        [SoapIgnore]
        public int ObjectStatus
        {
            get
            { return this.objectStatus; }
        }

        [SoapIgnore]
        public ObjectInfo[] ObjectInfoList
        {
            get
            { return this.objectInfoList; }
        }

        [SoapIgnore]
        public uint GenericDeviceNumber
        {
            get
            { return this.genericDeviceNumber; }
        }

        [SoapIgnore]
        public string GenericDeviceName
        {
            get
            { return this.genericDeviceName; }
        }

        [SoapIgnore]
        public GPSCoordinate GPSCoordinateT0
        {
            get
            { return this.gpsCoordinateT0; }
        }

        [SoapIgnore]
        public GPSCoordinate GPSCoordinateTn
        {
            get
            { return this.gpsCoordinateTn; }
        }

        [SoapIgnore]
        public CartesianCoordinate CartesianCoordinateT0
        {
            get
            { return this.cartesianCoordinateT0; }
        }

        [SoapIgnore]
        public CartesianCoordinate CartesianCoordinateTn
        {
            get
            { return this.cartesianCoordinateTn; }
        }

        [SoapIgnore]
        public float HNorm
        {
            get
            { return this.hNorm; }
        }

        [SoapIgnore]
        public float WNorm
        {
            get
            { return this.wNorm; }
        }
        #endregion


        #region Constructor

        /// <summary>
        /// Many neighbouring parameters share a type (uint, string, GPSCoordinate,
        /// CartesianCoordinate, float). Swapping two of them, for example gpsCoordinateT0 with
        /// gpsCoordinateTn or hNorm with wNorm, still compiles and silently stores the values under
        /// the wrong fields. Argument order must match the field order shown here.
        /// </summary>
        public MC_DisplayActuell3DObjMapGPS(uint managementUID, uint genericDeviceUID, string genericDeviceType, uint objectID, string objectType, int objectStatus, ObjectInfo[] objectInfoList, uint genericDeviceNumber, string genericDeviceName, GPSCoordinate gpsCoordinateT0, GPSCoordinate gpsCoordinateTn, CartesianCoordinate cartesianCoordinateT0, CartesianCoordinate cartesianCoordinateTn, float hNorm, float wNorm) :
            base(XmlCommandID.MC_DisplayActuell3DObjMapGPS)
        {
            this.managementUID = managementUID;
            this.genericDeviceUID = genericDeviceUID;
            this.genericDeviceType = genericDeviceType;
            this.objectID = objectID;
            this.objectType = objectType;
            this.objectStatus = objectStatus;
            this.objectInfoList = objectInfoList;
            this.genericDeviceNumber = genericDeviceNumber;
            this.genericDeviceName = genericDeviceName;
            this.gpsCoordinateT0 = gpsCoordinateT0;
            this.gpsCoordinateTn = gpsCoordinateTn;
            this.cartesianCoordinateT0 = cartesianCoordinateT0;
            this.cartesianCoordinateTn = cartesianCoordinateTn;
            this.hNorm = hNorm;
            this.wNorm = wNorm;
        }

        #endregion
    }
}
