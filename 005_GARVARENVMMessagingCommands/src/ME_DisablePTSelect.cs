/*
 * Carries a Java client ident and a camera UID under the fixed ME_DisablePTSelect id passed to the
 * XmlCommand base. Both fields are set once in the constructor and only read afterwards.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_DisablePTSelect : XmlCommand
    {
        private int javaClientIdent;
        private uint cameraUID;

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

        public ME_DisablePTSelect(int javaClientIdent, uint cameraUID)
            : base(XmlCommandID.ME_DisablePTSelect)
        {
            this.javaClientIdent = javaClientIdent;
            this.cameraUID = cameraUID;
        }
    }
}
