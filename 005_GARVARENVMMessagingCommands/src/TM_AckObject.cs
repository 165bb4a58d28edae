/*
 * Acknowledges an object for a camera, carrying the camera UID, a camera function module as an
 * int, and an object ID. These are stored by the constructor and read through getters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class TM_AckObject : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        private uint objectID;
        [SoapIgnore]
        public uint ObjectID
        {
            get { return objectID; }
        }
        private int cameraFunctionModule;
        [SoapIgnore]
        public int CameraFunctionModule
        {
            get { return cameraFunctionModule; }
        }
        /// <summary>
        /// The parameter order is cameraUID, cameraFunctionModule, objectID, which differs from the
        /// field declaration order.
        /// </summary>
        public TM_AckObject(uint cameraUID, int cameraFunctionModule, uint objectID) : base(XmlCommandID.TM_AckObject)
        {
            this.cameraUID = cameraUID;
            this.objectID = objectID;
            this.cameraFunctionModule = cameraFunctionModule;
        }
    }
}
