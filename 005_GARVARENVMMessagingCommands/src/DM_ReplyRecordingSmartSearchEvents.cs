/*
 * Returns the recording events found by one smart search as a DM_ReplyRecordingSmartSearchEvents
 * command, along with its request date and recording start. The constructor passes the events
 * through Compression.Compress and stores the result in an object field. The RecordingEvents
 * getter undoes this on read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyRecordingSmartSearchEvents : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint smartSearchIdent;
		private int recType;
		private MessagingDateTime requestDate;
		private MessagingDateTime startRecording;
		private object recordingEvents;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public uint SmartSearchIdent { get { return smartSearchIdent; } }
		[SoapIgnore]
		public int RecType { get { return recType; } }
		[SoapIgnore]
		public DateTime RequestDate { get { return requestDate.DateTime; } }
		[SoapIgnore]
		public DateTime StartRecording { get { return startRecording.DateTime; } }
		[SoapIgnore]
		public RecordingEvent[] RecordingEvents
		{
			get 
			{
				// Anything that is not a byte array, including null, is cast straight to
				// RecordingEvent[]. A null field therefore yields null, and any other type throws
				// InvalidCastException.
				if (!(recordingEvents is byte[]))
				{
					return (RecordingEvent[])recordingEvents;
				}
				// A byte array is decompressed on each read, and the result is not cached back
				// into the field.
				return (RecordingEvent[])Compression.Decompress((byte[])recordingEvents);
			}
		}

		public DM_ReplyRecordingSmartSearchEvents(int clientIdent, 
			uint cameraUID, 
			uint smartSearchIdent, 
			int recType, 
			DateTime requestDate, 
			DateTime startRecording, 
			RecordingEvent[] recordingEvents)
			: base(XmlCommandID.DM_ReplyRecordingSmartSearchEvents)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent; ;
			this.recType = recType;
			this.requestDate = new MessagingDateTime(requestDate);
			this.startRecording = new MessagingDateTime(startRecording);
			this.recordingEvents = Compression.Compress(recordingEvents);
		}
	}
}
