/*
 * Tells a client whether recordings exist for a camera and recording type and gives the recording
 * start time. The start time is kept as a MessagingDateTime and returned as a DateTime.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyStartRecordingEvents : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		/// <summary>
		/// The start time is stored and returned whatever this flag holds.
		/// </summary>
		private bool recordsAvailable;
		private MessagingDateTime startRecording;
		private int recType;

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
		public bool RecordsAvailable
		{
			get { return recordsAvailable; }
		}
		
		[SoapIgnore]
		public DateTime StartRecording
		{
			get { return startRecording.DateTime; }
		}

		[SoapIgnore]
		public int RecType
		{
			get { return recType; }
		}
		public DM_ReplyStartRecordingEvents(int clientIdent, uint cameraUID, bool recordsAvailable, DateTime startRecording, int recType)
			: base(XmlCommandID.DM_ReplyStartRecordingEvents)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recordsAvailable = recordsAvailable;
			this.startRecording = new MessagingDateTime(startRecording);
			this.recType = recType;
		}
	}
}
