/*
 * Carries only a disconnect flag, set in the constructor, under the fixed ME_NewConfiguration id
 * given to the XmlCommand base.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_NewConfiguration : XmlCommand
    {
        private bool disconnect;

        [System.Xml.Serialization.SoapIgnore]
        public bool Disconnect
        {
            get { return disconnect; }
        }

        public ME_NewConfiguration(bool disconnect) : base(XmlCommandID.ME_NewConfiguration)
        {
            this.disconnect = disconnect;
        }
    }
}
