/*
 * Holds only a camera UID, set once by the constructor and returned by a SoapIgnore-marked getter.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_RequestStartRecordingEvents : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        public CD_RequestStartRecordingEvents(uint cameraUID) : base(XmlCommandID.CD_RequestStartRecordingEvents)
        {
            this.cameraUID = cameraUID;
        }
    }
}
