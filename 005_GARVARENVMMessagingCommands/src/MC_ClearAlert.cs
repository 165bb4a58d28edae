/*
 * Carries an MC_ClearAlert command that identifies an alert by management UID, long key, time,
 * device type, device UID and alert type. The time is held as a MessagingDateTime, not a DateTime.
 * The AlertDateTime getter unwraps it on each read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ClearAlert : XmlCommand
    {
        private uint managementUID;
        private long alertKey;
        /// <summary>
        /// Built from the DateTime passed to the constructor. The public getter returns this
        /// wrapper's DateTime member rather than the wrapper itself.
        /// </summary>
        private MessagingDateTime alertDateTime;
        private int alertDeviceType;
        private uint alertDeviceUID;
        private int alertType;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public long AlertKey
        {
            get { return alertKey; }
        }

        [SoapIgnore]
        public DateTime AlertDateTime
        {
            get { return alertDateTime.DateTime; }
        }

        [SoapIgnore]
        public int AlertDeviceType
        {
            get { return alertDeviceType; }
        }

        [SoapIgnore]
        public uint AlertDeviceUID
        {
            get { return alertDeviceUID; }
        }

        [SoapIgnore]
        public int AlertType
        {
            get { return alertType; }
        }

        /// <summary>
        /// All six values are stored without checks. Device and alert types arrive as plain ints,
        /// so any value is accepted, and the adjacent int parameters compile even when swapped.
        /// </summary>
        public MC_ClearAlert(uint managementUID, long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int alertType)
            : base(XmlCommandID.MC_ClearAlert)
        {
            this.managementUID = managementUID;
            this.alertKey = alertKey;
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.alertType = alertType;
        }
    }
}
