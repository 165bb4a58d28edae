/*
 * Reports an input's state to a Java client. The constructor gives the XmlCommand base the fixed
 * ME_StatusInput id and stores the client ident, input UID and input state. Each getter returns
 * its value unchanged.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_StatusInput : XmlCommand
    {
        private int javaClientIdent;
        private uint inputUID;
        /// <summary>
        /// A uint stored as given; no state value is checked.
        /// </summary>
        private uint inputState;

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public uint InputUID
        {
            get { return inputUID; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public uint InputState
        {
            get { return inputState; }
        }

        public ME_StatusInput(int javaClientIdent, uint inputUID, uint inputState) : base(XmlCommandID.ME_StatusInput)
        {
            this.javaClientIdent = javaClientIdent;
            this.inputUID = inputUID;
            this.inputState = inputState;
        }
    }
}
