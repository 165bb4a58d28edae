/*
 * Requests the recording events of one camera for a given date and recording type. The constructor
 * stores the three values, wrapping the date in MessagingDateTime, and the getters return them,
 * with RequestDate unwrapping the date on each read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_RequestRecordingEvents : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        private MessagingDateTime requestDate;
        [SoapIgnore]
        public DateTime RequestDate
        {
            get { return requestDate.DateTime; }
        }
        private int recType;
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        public CD_RequestRecordingEvents( uint cameraUID, DateTime requestDate, int recType) : base(XmlCommandID.CD_RequestRecordingEvents)
        {
            this.cameraUID = cameraUID;
            this.requestDate = new MessagingDateTime(requestDate);
            this.recType = recType;
        }
    }
}
