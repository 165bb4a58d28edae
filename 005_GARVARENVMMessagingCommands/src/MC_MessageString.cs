/*
 * Carries an MC_MessageString command: free text stamped with a time under a management UID, all
 * fixed at construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_MessageString : XmlCommand
    {
        private uint managementUID;
        private MessagingDateTime messageDateTime;
        private string messageString;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public DateTime MessageDateTime
        {
            get { return messageDateTime.DateTime; }
        }

        [SoapIgnore]
        public string MessageString
        {
            get { return messageString; }
        }

        /// <summary>
        /// The time is wrapped in a MessagingDateTime, and MessageDateTime unwraps it on read. The
        /// text is stored as given, null included.
        /// </summary>
        public MC_MessageString(uint managementUID, DateTime messageDateTime, string messageString)
            : base(XmlCommandID.MC_MessageString)
        {
            this.managementUID = managementUID;
            this.messageDateTime = new MessagingDateTime(messageDateTime);
            this.messageString = messageString;
        }
    }
}
