/*
 * Carries only an int refuse reason, stored as given, under the fixed ME_UserRefused id passed to
 * the XmlCommand base.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_UserRefused : XmlCommand
    {
        private int refuseReason;

        [System.Xml.Serialization.SoapIgnore]
        public int RefuseReason
        {
            get { return refuseReason; }
        }

        public ME_UserRefused(int refuseReason) : base(XmlCommandID.ME_UserRefused)
        {
            this.refuseReason = refuseReason;
        }
    }
}
