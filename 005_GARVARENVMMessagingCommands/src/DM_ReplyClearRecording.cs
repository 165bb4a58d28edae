/*
 * Answers a client's clear-recording request for a camera and recording type with the until time
 * and an integer error code. The until time is wrapped in a MessagingDateTime when the command is
 * constructed and unwrapped by UntilDateTime on each read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyClearRecording : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private int recType;
		private MessagingDateTime untilDateTime;
		/// <summary>
		/// The error result is kept as a raw int code; nothing in this class interprets it.
		/// </summary>
		private int recordingClearError;
		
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
		public int RecType
		{
			get { return recType; }
		}
		
		[SoapIgnore]
		public DateTime UntilDateTime
		{
			get { return untilDateTime.DateTime; }
		}
		
		[SoapIgnore]
		public int RecordingClearError
		{
			get { return recordingClearError; }
		}
		
		public DM_ReplyClearRecording(int clientIdent, uint cameraUID, int recType, DateTime untilDateTime, int recordingClearError)
			: base(XmlCommandID.DM_ReplyClearRecording)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.untilDateTime = new MessagingDateTime(untilDateTime);
			this.recordingClearError = recordingClearError;
		}
	}
}
