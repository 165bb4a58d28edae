/*
 * Carries an MC_UserRefused command whose only content is an int refuse reason. The constructor
 * sets it and never checks it.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_UserRefused : XmlCommand
    {
        private int refuseReason;

        [SoapIgnore]
        public int RefuseReason
        {
            get { return refuseReason; }
        }

        public MC_UserRefused(int refuseReason)
            : base(XmlCommandID.MC_UserRefused)
        {
            this.refuseReason = refuseReason;
        }
    }
}
