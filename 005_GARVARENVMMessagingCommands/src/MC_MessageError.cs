/*
 * Carries an MC_MessageError command with an error time, a client error type code, four generic
 * int slots and one string slot, all under a management UID. Its layout matches MC_MessageInfo
 * field for field. Only the command ID and the names of the time and type members differ.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_MessageError : XmlCommand
    {
        private uint managementUID;
        /// <summary>
        /// Wraps the constructor's DateTime, and ErrorDateTime returns the wrapper's DateTime
        /// member on each read.
        /// </summary>
        private MessagingDateTime errorDateTime;
        private int clientErrorType;
        /// <summary>
        /// This class does not fix the meaning of AddData1 to AddData4 and AddString. They are
        /// stored and returned exactly as the caller passed them, and every slot must be supplied
        /// even when unused.
        /// </summary>
        private int addData1;
        private int addData2;
        private int addData3;
        private int addData4;
        private string addString;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        
        [SoapIgnore]
        public DateTime ErrorDateTime
        {
            get { return errorDateTime.DateTime; }
        }
        
        [SoapIgnore]
        public int ClientErrorType
        {
            get { return clientErrorType; }
        }
        
        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }
        
        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }
        
        [SoapIgnore]
        public int AddData3
        {
            get { return addData3; }
        }
        
        [SoapIgnore]
        public int AddData4
        {
            get { return addData4; }
        }
        
        [SoapIgnore]
        public string AddString
        {
            get { return addString; }
        }

        /// <summary>
        /// The error time is wrapped in a MessagingDateTime. Every other argument goes straight
        /// into its field without checks, and a null addString is kept as null.
        /// </summary>
        public MC_MessageError(uint managementUID, DateTime errorDateTime, int clientErrorType, int addData1, int addData2, int addData3, int addData4, string addString)
            : base(XmlCommandID.MC_MessageError)
        {
            this.managementUID = managementUID;
            this.errorDateTime = new MessagingDateTime(errorDateTime);
            this.clientErrorType = clientErrorType;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addData3 = addData3;
            this.addData4 = addData4;
            this.addString = addString;
        }
    }
}
