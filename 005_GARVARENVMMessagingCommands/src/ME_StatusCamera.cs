/*
 * Reports a camera's status to a Java client. The constructor passes the fixed ME_StatusCamera id
 * to the XmlCommand base and stores the client ident, camera UID, a camera state and a program
 * action. All four are read-only afterwards.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_StatusCamera : XmlCommand
    {
        private int javaClientIdent;
        private uint cameraUID;
        /// <summary>
        /// cameraState is a uint here, while EM_ArchiveMetaInformation carries its camera state as
        /// an int.
        /// </summary>
        private uint cameraState;
        private int programAction;

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraState
        {
            get { return cameraState; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int ProgramAction
        {
            get { return programAction; }
        }

        public ME_StatusCamera(int javaClientIdent, uint cameraUID, uint cameraState, int programAction) : base(XmlCommandID.ME_StatusCamera)
        {
            this.javaClientIdent = javaClientIdent;
            this.cameraUID = cameraUID;
            this.cameraState = cameraState;
            this.programAction = programAction;
        }
    }
}
