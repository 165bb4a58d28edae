/*
 * Returns the times found by a smart search on one camera's recordings as an XmlCommand tagged
 * MC_ReplyRecordingSmartSearch. The constructor turns the DateTime array into a MessagingDateTime
 * array with GetMdtArray. The RecordingSmartSearchResult property turns it back with GetDtArray,
 * building a new array on every read.
 */
using GARVAREN.VM.CommonEnums;
using System;


namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyRecordingSmartSearch : XmlCommand
    {
        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID
        {
            get { return this.managementUID; }
        }

        private uint managementUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        private uint cameraUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint SmartSearchIdent
        {
            get { return this.smartSearchIdent; }
        }

        private uint smartSearchIdent;

        [System.Xml.Serialization.SoapIgnore]
        public int RecType
        {
            get { return this.recType; }
        }

        private int recType;

        [System.Xml.Serialization.SoapIgnore]
        public DateTime[] RecordingSmartSearchResult
        {
            get { return this.GetDtArray(this.recordingSmartSearchResult); }
        }

        /// <summary>
        /// Stored only in the wrapper form, in the same order as the array given to the
        /// constructor.
        /// </summary>
        private MessagingDateTime[] recordingSmartSearchResult;

        public MC_ReplyRecordingSmartSearch
            (
            uint managementUID,
            uint cameraUID,
            uint smartSearchIdent,
            int recType,
            DateTime[] recordingSmartSearchResult
            )
            : base(XmlCommandID.MC_ReplyRecordingSmartSearch)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.smartSearchIdent = smartSearchIdent;
            this.recType = recType;
            // A null array makes the foreach in GetMdtArray throw, so no message is made. An empty
            // array gives an empty stored result.
            this.recordingSmartSearchResult = this.GetMdtArray(recordingSmartSearchResult);
        }

        /// <summary>
        /// Wraps each element in order. Given two times t1 and t2, the result is a two-element
        /// array whose wrappers are built from t1, then t2.
        /// </summary>
        private MessagingDateTime[] GetMdtArray(DateTime[] dt)
        {
            System.Collections.Generic.List<MessagingDateTime> mdt = new System.Collections.Generic.List<MessagingDateTime>();

            foreach (DateTime d in dt)
            {
                mdt.Add(new MessagingDateTime(d));
            }

            return mdt.ToArray();
        }

        /// <summary>
        /// The reverse of GetMdtArray. Because a fresh array is built on each call, changes a
        /// caller makes to the returned array never reach the stored field.
        /// </summary>
        private DateTime[] GetDtArray(MessagingDateTime[] mdt)
        {
            System.Collections.Generic.List<DateTime> dt = new System.Collections.Generic.List<DateTime>();

            foreach (MessagingDateTime d in mdt)
            {
                dt.Add(d.DateTime);
            }

            return dt.ToArray();
        }
    }

}
