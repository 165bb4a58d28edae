/*
 * Returns the result times of one smart search as a DM_ReplyRecordingSmartSearch command. The
 * constructor converts the DateTime array into MessagingDateTime values for storage. The
 * RecordingSmartSearchResult getter converts them back and builds a new array on every read.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyRecordingSmartSearch : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint smartSearchIdent;
		private int recType;
		private MessagingDateTime[] recordingSmartSearchResult;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public uint SmartSearchIdent { get { return smartSearchIdent; } }
		[SoapIgnore]
		public int RecType { get { return recType; } }
		[SoapIgnore]
		public DateTime[] RecordingSmartSearchResult { get { return GetDtArray(recordingSmartSearchResult); } }

		public DM_ReplyRecordingSmartSearch(int clientIdent, 
			uint cameraUID, 
			uint smartSearchIdent, 
			int recType, 
			DateTime[] recordingSmartSearchResult)
			: base(XmlCommandID.DM_ReplyRecordingSmartSearch)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent; ;
			this.recType = recType;
			this.recordingSmartSearchResult = GetMdtArray(recordingSmartSearchResult); ;
		}
		/// <summary>
		/// Copies each DateTime into a new MessagingDateTime in input order, so two inputs give a
		/// two-element result. A null array throws from the foreach, and an empty one yields an
		/// empty array.
		/// </summary>
		private MessagingDateTime[] GetMdtArray(DateTime[] dt)
		{
			List<MessagingDateTime> list = new List<MessagingDateTime>();
			foreach (DateTime d in dt)
			{
				list.Add(new MessagingDateTime(d));
			}
			return list.ToArray();
		}
		/// <summary>
		/// Does the inverse of GetMdtArray by reading each element's DateTime property. A null
		/// field would throw here on every read.
		/// </summary>
		private DateTime[] GetDtArray(MessagingDateTime[] mdt)
		{
			List<DateTime> list = new List<DateTime>();
			foreach (MessagingDateTime d in mdt)
			{
				list.Add(d.DateTime);
			}
			return list.ToArray();
		}
	}
}
