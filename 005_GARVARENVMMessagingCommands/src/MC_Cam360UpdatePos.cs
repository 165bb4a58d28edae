/*
 * Updates one preset of a 360° camera for a management unit: the preset number and name, pan, tilt
 * and field of view, plus a flag for clearing the position. The constructor copies each argument
 * into a private field, and the SoapIgnore-marked getters return them, with no member changing
 * them afterwards. Nothing in the class checks ranges or relations between the values.
 */
using System;
using System.Xml.Serialization;
namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable()]
    public class MC_Cam360UpdatePos : XmlCommand
    {
        private uint managementUID;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        /// <summary>
        /// The preset number is unsigned; zero is accepted like any other number.
        /// </summary>
        private uint cam360PreSetNumber;
        [SoapIgnore]
        public uint Cam360PreSetNumber
        {
            get
            { 
                return cam360PreSetNumber;
            }
        }
        /// <summary>
        /// The name is kept as passed, including null or empty.
        /// </summary>
        private string cam360PreSetPositionName;
        [SoapIgnore]
        public string Cam360PreSetPositionName
        { 
            get 
            { 
                return cam360PreSetPositionName;
            }
        }
        /// <summary>
        /// Pan, tilt and field of view are plain floats. The class fixes no unit or range, so NaN
        /// or negative values are stored as given.
        /// </summary>
        private float cam360PreSetPan;
        [SoapIgnore]
        public float Cam360PreSetPan
        { 
            get 
            { 
                return cam360PreSetPan;
            }
        }
        private float cam360PreSetTilt;
        [SoapIgnore]
        public float Cam360PreSetTilt
        { 
            get 
            { 
                return cam360PreSetTilt;
            }
        }
        private float cam360PreSetFieldOfView;
        [SoapIgnore]
        public float Cam360PreSetFieldOfView
        {
            get 
            {
                return cam360PreSetFieldOfView;
            }
        }
        /// <summary>
        /// The clear flag travels alongside the position values, which are still stored when it is
        /// set.
        /// </summary>
        private bool cam360PreClearPos;
        [SoapIgnore]
        public bool Cam360PreClearPos
        {
            get 
            {
                return cam360PreClearPos;
            }
        }
        /// <summary>
        /// Verwaltung der die Voreinstellungen der 360° Kamera
        /// </summary>
        /// <param name="managementUID">Eindeutige Kennung des Managements im System</param>
        /// <param name="cameraUID">Eindeutige Kennung der Kamera im System</param>
        /// <param name="cam360PreSetNumber">Voreinstellung 'Feldnummer'</param>
        /// <param name="cam360PreSetPositionName">Voreinstellung 'Feldname'</param>
        /// <param name="cam360PreSetPan">Voreinstellung 'Lage'</param>
        /// <param name="cam360PreSetTilt">Voreinstellung 'Neigung'</param>
        /// <param name="cam360PreSetFieldOfView">Voreinstellung 'Blickwinkel'</param>
        /// <param name="cam360PreClearPos">Voreinstellung 'Position löschen'</param>
        public MC_Cam360UpdatePos(uint managementUID, uint cameraUID,
            uint cam360PreSetNumber,
            string cam360PreSetPositionName,
            float cam360PreSetPan,
            float cam360PreSetTilt,
            float cam360PreSetFieldOfView,
            bool cam360PreClearPos) : base(XmlCommandID.MC_Cam360UpdatePos)
        {
            // Parameter order mirrors the field order. The three float arguments can be swapped
            // without a compile error, so pan, tilt and field of view must be passed in that
            // order.
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.cam360PreSetNumber = cam360PreSetNumber;
            this.cam360PreSetPositionName = cam360PreSetPositionName;
            this.cam360PreSetPan = cam360PreSetPan;
            this.cam360PreSetTilt = cam360PreSetTilt;
            this.cam360PreSetFieldOfView = cam360PreSetFieldOfView;
            this.cam360PreClearPos = cam360PreClearPos;
        }
    }
}
