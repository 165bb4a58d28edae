/*
 * Carries an MC_MessageInfo command with an info time, a client info type code, four generic int
 * slots and one string slot, all under a management UID. It uses the same layout as
 * MC_MessageError, differing only in its command ID and in the names of the time and type members.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_MessageInfo : XmlCommand
    {
        private uint managementUID;
        /// <summary>
        /// Wraps the constructor's DateTime, and InfoDateTime returns the wrapper's DateTime member
        /// on every read.
        /// </summary>
        private MessagingDateTime infoDateTime;
        private int clientInfoType;
        /// <summary>
        /// This class gives the four int slots and addString no fixed meaning. Callers must pass
        /// all of them, and they come back unchanged.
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
        public DateTime InfoDateTime
        {
            get { return infoDateTime.DateTime; }
        }
        
        [SoapIgnore]
        public int ClientInfoType
        {
            get { return clientInfoType; }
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
        /// The info time is wrapped in a MessagingDateTime. The four adjacent ints are stored as
        /// given, so swapping them compiles and moves data between slots.
        /// </summary>
        public MC_MessageInfo(uint managementUID, DateTime infoDateTime, int clientInfoType, int addData1, int addData2, int addData3, int addData4, string addString)
            : base(XmlCommandID.MC_MessageInfo)
        {
            this.managementUID = managementUID;
            this.infoDateTime = new MessagingDateTime(infoDateTime);
            this.clientInfoType = clientInfoType;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addData3 = addData3;
            this.addData4 = addData4;
            this.addString = addString;
        }
    }
}
