/*
 * Carries one salt string under the fixed ME_ReplySalt id passed to the XmlCommand base; the
 * constructor stores it as given, null included.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_ReplySalt : XmlCommand
    {
        private string salt;

        [System.Xml.Serialization.SoapIgnore]
        public string Salt
        {
            get { return salt; }
        }

        public ME_ReplySalt(string salt) : base(XmlCommandID.ME_ReplySalt)
        {
            this.salt = salt;
        }
    }
}
