/*
 * Carries only the Java client ident, set in the constructor, under the fixed ME_UserAccepted id
 * given to the XmlCommand base.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_UserAccepted : XmlCommand
    {
        private int javaClientIdent;

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }

        public ME_UserAccepted(int javaClientIdent) : base(XmlCommandID.ME_UserAccepted)
        {
            this.javaClientIdent = javaClientIdent;
        }
    }
}
