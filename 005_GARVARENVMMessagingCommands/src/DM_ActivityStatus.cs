/*
 * Carries a camera's activity flag as a read-only message: the constructor tags it with the
 * DM_ActivityStatus identifier through the base class and stores both values, which the getters
 * only read back.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_ActivityStatus : XmlCommand
    {
        uint cameraUID;
        bool activity;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public bool Activity
        {
            get { return this.activity; }
        }

        public DM_ActivityStatus( uint cameraUID, bool activity )
            : base( XmlCommandID.DM_ActivityStatus )
        {
            this.cameraUID = cameraUID;
            this.activity = activity;
        }
    }
}
