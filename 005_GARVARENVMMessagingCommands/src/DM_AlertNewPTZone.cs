/*
 * Reports that an object has entered another zone: four values, the camera UID, the
 * function-module code, the object classification and the new zone number, are fixed at
 * construction and exposed through read-only getters. The base constructor receives the
 * DM_AlertNewPTZone identifier.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_AlertNewPTZone : XmlCommand
    {
        /// <summary>
        /// No range checks are made, so any int, including negative ones, is stored for the three
        /// codes.
        /// </summary>
        public DM_AlertNewPTZone( uint cameraUID, int cameraFunctionModule, int objectClassification, int ptZone )
            : base( XmlCommandID.DM_AlertNewPTZone )
        {
            this.cameraUID = cameraUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.objectClassification = objectClassification;
            this.ptZone = ptZone;
        }

        uint cameraUID;
        int cameraFunctionModule;
        int objectClassification;
        int ptZone;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int CameraFunctionModule
        {
            get { return this.cameraFunctionModule; }
        }

        [SoapIgnore]
        public int ObjectClassification
        {
            get { return this.objectClassification; }
        }

        [SoapIgnore]
        public int PTZone
        {
            get { return this.ptZone; }
        }
    }
}
