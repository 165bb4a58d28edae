/*
 * Returns smart search results as a command tagged MC_ReplyRecordingSmartSearchEvents. The
 * constructor wraps both dates in MessagingDateTime and stores the event array in whatever form
 * Compression.Compress returns. The RecordingEvents getter reverses this step on every read.
 */
using System;
using System.Xml.Serialization;

using GARVAREN.VM.CommonEnums;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyRecordingSmartSearchEvents: XmlCommand
	{
		private uint managementUID;
		private uint cameraUID;
		private uint smartSearchIdent;
		private int  recType;
		private MessagingDateTime requestDate;
		private MessagingDateTime startRecording;
		/// <summary>
		/// Typed as object because it may hold either a byte[] or a RecordingEvent[]; the getter
		/// checks which one before casting.
		/// </summary>
		private object recordingEvents;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
		public uint CameraUID
		{
			get
			{ return this.cameraUID; }
		}

		[SoapIgnore]
		public uint SmartSearchIdent
		{
			get
			{ return this.smartSearchIdent; }
		}

		[SoapIgnore]
		public int RecType
		{
			get
			{ return this.recType; }
		}

		[SoapIgnore]
		public DateTime RequestDate
		{
			get
			{ return this.requestDate.DateTime; }
		}

		[SoapIgnore]
		public DateTime StartRecording
		{
			get
			{ return this.startRecording.DateTime; }
		}

		[SoapIgnore]
		public RecordingEvent[] RecordingEvents
		{
			// A byte[] is decompressed and cast on each call, so repeated reads repeat that work.
			// Any other value is cast directly, and a null field yields null because null is not a
			// byte[].
			get
			{ return (this.recordingEvents is byte[]) ? (RecordingEvent[])Compression.Decompress((byte[])this.recordingEvents) : (RecordingEvent[])this.recordingEvents; }
		}
		#endregion


		#region Constructor

		public MC_ReplyRecordingSmartSearchEvents(uint managementUID, uint cameraUID, uint smartSearchIdent, int recType, DateTime requestDate, DateTime startRecording, RecordingEvent[] recordingEvents): base(XmlCommandID.MC_ReplyRecordingSmartSearchEvents)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
			this.recType = recType;
			this.requestDate = new MessagingDateTime(requestDate);
			this.startRecording = new MessagingDateTime(startRecording);
			this.recordingEvents = Compression.Compress(recordingEvents);
		}

		#endregion
	}
}
