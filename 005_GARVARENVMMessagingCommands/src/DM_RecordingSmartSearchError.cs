/*
 * Reports a smart search failure as a DM_RecordingSmartSearchError command. It carries the same
 * client, camera and search identifiers as the status and end commands, plus an integer error
 * code.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordingSmartSearchError : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint smartSearchIdent;
		/// <summary>
		/// A raw int error code with no enum or range check, so any value passes through unchanged.
		/// </summary>
		private int recordingSmartSearchError;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public uint SmartSearchIdent { get { return smartSearchIdent; } }
		[SoapIgnore]
		public int RecordingSmartSearchError { get { return recordingSmartSearchError; } }

		public DM_RecordingSmartSearchError(int clientIdent, uint cameraUID, uint smartSearchIdent, int recordingSmartSearchError)
			: base(XmlCommandID.DM_RecordingSmartSearchError)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
			this.recordingSmartSearchError = recordingSmartSearchError;
		}
	}
}
