/*
 * Identifies an alert to clear by a long key together with its time, device type, device UID and
 * alert type. The constructor gives the XmlCommand base the fixed ME_ClearAlert id, wraps the time
 * in a MessagingDateTime and stores the rest. The getters only read, so the message stays as
 * built.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_ClearAlert : XmlCommand
    {
        /// <summary>
        /// A 64-bit key, the same type ME_InsertAlert uses for AlertKey.
        /// </summary>
        private long alertKey;
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;

        [System.Xml.Serialization.SoapIgnore]
        public long AlertKey
        {
            get { return alertKey; }
        }

        /// <summary>
        /// Unwraps the MessagingDateTime created in the constructor.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        public ME_ClearAlert(long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID,
                             int alertType) : base(XmlCommandID.ME_ClearAlert)
        {
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
        }
    }
}
