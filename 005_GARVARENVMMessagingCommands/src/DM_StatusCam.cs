/*
 * Reports a camera's status as five flags, standby, technic, sabotage, service and contdisp, next
 * to the camera UID. The constructor passes DM_StatusCam to the base class and stores the flags,
 * and the getters return them unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_StatusCam : XmlCommand
    {
        uint cameraUID;
        /// <summary>
        /// The flags are independent: the constructor accepts any of the thirty-two combinations,
        /// including all true or all false.
        /// </summary>
        bool standby;
        bool technic;
        bool sabotage;
        bool service;
        bool contdisp;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public bool Standby
        {
            get { return this.standby; }
        }

        [SoapIgnore]
        public bool Technic
        {
            get { return this.technic; }
        }

        [SoapIgnore]
        public bool Sabotage
        {
            get { return this.sabotage; }
        }

        [SoapIgnore]
        public bool Service
        {
            get { return this.service; }
        }

        [SoapIgnore]
        public bool Contdisp
        {
            get { return this.contdisp; }
        }

        public DM_StatusCam( uint cameraUID, bool standby, bool technic, bool sabotage, bool service, bool contdisp )
            : base( XmlCommandID.DM_StatusCam )
        {
            this.cameraUID = cameraUID;
            this.standby = standby;
            this.technic = technic;
            this.sabotage = sabotage;
            this.service = service;
            this.contdisp = contdisp;
        }
    }
}
