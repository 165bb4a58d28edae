/*
 * Returns a camera's recording events for a requested date and recording type, plus the recording
 * start time, to a client. The event array is passed through Compression.Compress in the
 * constructor and stored as an object. RecordingEvents then hands back either the stored array or
 * the result of Compression.Decompress, depending on whether a byte array was stored.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyRecordingEvents : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private MessagingDateTime requestDate;
		private int recType;
		private MessagingDateTime startRecording;
		private object recordingEvents;

		[SoapIgnore]
		public int ClientIdent
		{
			get { return clientIdent; }
		}
		
		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public DateTime RequestDate
		{
			get { return requestDate.DateTime; }
		}

		[SoapIgnore]
		public int RecType
		{
			get { return recType; }
		}
		
		[SoapIgnore]
		public DateTime StartRecording
		{
			get { return startRecording.DateTime; }
		}
		
		[SoapIgnore]
		public RecordingEvent[] RecordingEvents
		{
			get
			{
				// A null field also fails this test and is cast straight through to a null array.
				if (!(recordingEvents is byte[]))
				{
					// compression is disabled -> return uncompressesed
					return (RecordingEvent[])recordingEvents;
				}
				// This runs on every read of the property, so each access repeats the
				// decompression.
				return (RecordingEvent[])Compression.Decompress((byte[])recordingEvents);
			}
		}
		public DM_ReplyRecordingEvents(int clientIdent, uint cameraUID, DateTime requestDate, int recType, DateTime startRecording, RecordingEvent[] recordingEvents)
			: base(XmlCommandID.DM_ReplyRecordingEvents)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.requestDate = new MessagingDateTime(requestDate);
			this.recType = recType;
			this.startRecording = new MessagingDateTime(startRecording);
			this.recordingEvents = Compression.Compress(recordingEvents);
		}
	}
}
