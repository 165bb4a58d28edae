/*
 * Carries a Java client ident, a connected flag and a user name under the fixed
 * EM_JavaClientConnection id given to the XmlCommand base. All three are read-only after
 * construction.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_JavaClientConnection : XmlCommand
    {
        private int javaClientIdent;
        private bool connected;
        /// <summary>
        /// Stored as given; a null or empty user name is not rejected.
        /// </summary>
        private string javaClientUser;

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool Connected
        {
            get { return connected; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public string JavaClientUser
        {
            get { return javaClientUser; }
        }

        public EM_JavaClientConnection(int javaClientIdent, bool connected, string javaClientUser) : base(XmlCommandID.EM_JavaClientConnection)
        {
            this.javaClientIdent = javaClientIdent;
            this.connected = connected;
            this.javaClientUser = javaClientUser;
        }
    }
}
