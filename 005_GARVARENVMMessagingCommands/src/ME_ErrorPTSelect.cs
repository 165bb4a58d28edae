/*
 * Carries a Java client ident, a camera UID and an int panTiltSelectError code under the fixed
 * ME_ErrorPTSelect id given to the XmlCommand base. The constructor sets all three and the getters
 * only read them.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_ErrorPTSelect : XmlCommand
    {
        private int javaClientIdent;
        private uint cameraUID;
        /// <summary>
        /// Any int is stored; no code is checked or translated here.
        /// </summary>
        private int panTiltSelectError;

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
        public int PanTiltSelectError
        {
            get { return panTiltSelectError; }
        }


        public ME_ErrorPTSelect(int javaClientIdent, uint cameraUID, int panTiltSelectError)
            : base(XmlCommandID.ME_ErrorPTSelect)
        {
            this.javaClientIdent = javaClientIdent;
            this.cameraUID = cameraUID;
            this.panTiltSelectError = panTiltSelectError;
        }
    }
}
