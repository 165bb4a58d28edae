/*
 * Tells receivers that a camera's detection program changed: it holds the camera UID and an action
 * code set once in the constructor, which also passes DM_DetectProgChanged to the base class.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_DetectProgChanged : XmlCommand
    {
        uint cameraUID;
        int programAction;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int ProgramAction
        {
            get { return this.programAction; }
        }

        public DM_DetectProgChanged( uint cameraUID, int programAction )
            : base( XmlCommandID.DM_DetectProgChanged )
        {
            this.cameraUID = cameraUID;
            this.programAction = programAction;
        }
    }
}
