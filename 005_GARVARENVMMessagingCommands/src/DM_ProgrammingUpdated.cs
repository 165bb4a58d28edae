/*
 * Announces that a camera's programming was updated; the only payload is the camera UID, set once
 * in the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_ProgrammingUpdated : XmlCommand
    {
        uint cameraUID;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        public DM_ProgrammingUpdated( uint cameraUID )
            : base( XmlCommandID.DM_ProgrammingUpdated )
        {            
            this.cameraUID = cameraUID;
        }
    }
}
