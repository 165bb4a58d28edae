/*
 * Carries an MC_ReplySalt command with two strings, salt and salt2, set only by the constructor.
 * It has no management UID, and both values are stored without checks, null included.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplySalt : XmlCommand
    {
        private string salt;
        private string salt2;

        [SoapIgnore]
        public string Salt
        {
            get { return salt; }
        }

        [SoapIgnore]
        public string Salt2
        {
            get { return salt2; }
        }

        public MC_ReplySalt(string salt, string salt2)
            : base(XmlCommandID.MC_ReplySalt)
        {
            this.salt = salt;
            this.salt2 = salt2;
        }
    }
}
