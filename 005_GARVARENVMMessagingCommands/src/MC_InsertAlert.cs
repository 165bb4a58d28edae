/*
 * Carries an MC_InsertAlert command, the widest alert message in this namespace. It bundles the
 * alert identity (management UID, numeric key with a text ident, time, device type and UID, alert
 * type), a camera function module and object classification, and a JPEG byte array with a jpegUsed
 * flag and an SVG overlay. It also holds generic device details, object data and both GPS and
 * Cartesian coordinates. One twenty-argument constructor stores every value without checks, and
 * the getters only read them. The time is wrapped in a MessagingDateTime, and arrays and objects
 * are kept as the references passed in.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_InsertAlert : XmlCommand
    {
        private uint managementUID;
        private long alertKey;
        /// <summary>
        /// Text identifier kept beside the numeric alertKey. The two are independent, and neither
        /// is checked against the other.
        /// </summary>
        private string alertKeyIdent;
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int cameraFunctionModule;
        private int objectClassification;
        private int alertType;
        /// <summary>
        /// Stored separately from jpegImage. The constructor does not tie the flag to whether the
        /// array is null or empty, so the two need not agree.
        /// </summary>
        private bool jpegUsed;
        /// <summary>
        /// The caller's byte array reference is kept, and a null or zero-length array is accepted.
        /// </summary>
        private byte[] jpegImage;
        private string svgOverlay;
        private string genericDeviceType;
        private uint genericDeviceNumber;
        private string genericDeviceName;
        private uint objectID;
        private string objectType;
        /// <summary>
        /// This array and the two coordinate objects below are held by reference, so later changes
        /// the caller makes to them show through the getters.
        /// </summary>
        private ObjectInfo[] objectInfoList;
        private GPSCoordinate gpsCoordinate;
        private CartesianCoordinate cartesianCoordinate;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        
        [SoapIgnore]
        public long AlertKey
        {
            get { return alertKey; }
        }
        
        [SoapIgnore]
        public string AlertKeyIdent
        {
            get { return alertKeyIdent; }
        }

        [SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }
        
        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }
        
        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }
        
        [SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        [SoapIgnore]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; }
        }

        [SoapIgnore]
        public int ObjectClassification
        {
            get { return objectClassification; }
        }
        
        [SoapIgnore]
        public bool JPEGUsed
        {
            get { return jpegUsed; }
        }
        
        [SoapIgnore]
        public byte[] JPEGImage
        {
            // Returns the stored array itself, not a copy, so a reader that writes into it changes
            // this command's image.
            get { return jpegImage; }
        }

        [SoapIgnore]
        public string SVGOverlay
        {
            get { return svgOverlay; }
        }

        [SoapIgnore]
        public string GenericDeviceType
        {
            get { return genericDeviceType; }
        }

        [SoapIgnore]
        public uint GenericDeviceNumber
        {
            get { return genericDeviceNumber; }
        }

        [SoapIgnore]
        public string GenericDeviceName
        {
            get { return genericDeviceName; }
        }

        [SoapIgnore]
        public uint ObjectID
        {
            get { return objectID; }
        }

        [SoapIgnore]
        public string ObjectType
        {
            get { return objectType; }
        }

        [SoapIgnore]
        public ObjectInfo[] ObjectInfoList
        {
            // Hands out the stored array reference. Editing its elements alters the data this
            // command carries.
            get { return objectInfoList; }
        }

        [SoapIgnore]
        public GPSCoordinate GPSCoordinate
        {
            get { return gpsCoordinate; }
        }

        [SoapIgnore]
        public CartesianCoordinate CartesianCoordinate
        {
            get { return cartesianCoordinate; }
        }

        /// <summary>
        /// Argument order matters here. alertDeviceType, cameraFunctionModule, objectClassification
        /// and alertType are all ints, and several strings and uints sit side by side. Swapped
        /// arguments therefore compile and land in the wrong field.
        /// </summary>
        public MC_InsertAlert(uint managementUID, long alertKey, string alertKeyIdent, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int objectClassification, int alertType, bool jpegUsed, byte[] jpegImage, string svgOverlay,
            string genericDeviceType, uint genericDeviceNumber, string genericDeviceName, uint objectID, string objectType, ObjectInfo[] objectInfoList, GPSCoordinate gpsCoordinate, CartesianCoordinate cartesianCoordinate)
            : base(XmlCommandID.MC_InsertAlert)
        {
            this.managementUID = managementUID;
            this.alertKey = alertKey;
            this.alertKeyIdent = alertKeyIdent;
            // This is the only parameter changed on the way in: the DateTime is wrapped in a new
            // MessagingDateTime. AlertDateTime reads it back through that wrapper's DateTime
            // member.
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.objectClassification = objectClassification;
            this.alertType = alertType;
            this.jpegUsed = jpegUsed;
            this.jpegImage = jpegImage;
            this.svgOverlay = svgOverlay;
            this.genericDeviceType = genericDeviceType;
            this.genericDeviceNumber = genericDeviceNumber;
            this.genericDeviceName = genericDeviceName;
            this.objectID = objectID;
            this.objectType = objectType;
            this.objectInfoList = objectInfoList;
            this.gpsCoordinate = gpsCoordinate;
            this.cartesianCoordinate = cartesianCoordinate;
        }
    }
}
