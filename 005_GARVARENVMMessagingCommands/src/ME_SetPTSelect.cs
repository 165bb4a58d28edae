/*
 * Carries a Java client ident and a camera UID under the fixed ME_SetPTSelect id. The constructor
 * takes the ident first, although the properties list CameraUID first.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_SetPTSelect : XmlCommand
    {
        private int javaClientIdent;
        private uint cameraUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }

        public ME_SetPTSelect(int javaClientIdent, uint cameraUID)
            : base(XmlCommandID.ME_SetPTSelect)
        {
            this.javaClientIdent = javaClientIdent;
            this.cameraUID = cameraUID;
        }
    }
}
