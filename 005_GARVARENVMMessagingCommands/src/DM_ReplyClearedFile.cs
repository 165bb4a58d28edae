/*
 * Answers the clearing of one recording file of a camera as a DM_ReplyClearedFile command. It
 * holds the recording type, file index, clear type and result codes, together with the playback
 * client's ident, IP and port.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyClearedFile : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private int recType;
		private uint recordingFileIndex;
		private int recordingClearType;
		/// <summary>
		/// Two result codes travel side by side: this signed one and the unsigned windowsError
		/// below. Nothing here derives one from the other, so a receiver has to read both.
		/// </summary>
		private int recordingClearError;
		private uint windowsError;
		/// <summary>
		/// The playback client fields form a second client identity beside clientIdent, with its
		/// own IP string and port. Nothing here checks that the port fits 0 to 65535 or that the IP
		/// string is well formed.
		/// </summary>
		private int playbackClientIdent;
		private string playbackClientIP;
		private int playbackClientPort;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public int RecType { get { return recType; } }
		[SoapIgnore]
		public uint RecordingFileIndex { get { return recordingFileIndex; } }
		[SoapIgnore]
		public int RecordingClearType { get { return recordingClearType; } }
		[SoapIgnore]
		public int RecordingClearError { get { return recordingClearError; } }
		[SoapIgnore]
		public uint WindowsError { get { return windowsError; } }
		[SoapIgnore]
		public int PlaybackClientIdent { get { return playbackClientIdent; } }
		[SoapIgnore]
		public string PlaybackClientIP { get { return playbackClientIP; } }
		[SoapIgnore]
		public int PlaybackClientPort { get { return playbackClientPort; } }

		public DM_ReplyClearedFile(int clientIdent,
									uint cameraUID, 
									int recType, 
									uint recordingFileIndex, 
									int recordingClearType, 
									int recordingClearError, 
									uint windowsError,
									int playbackClientIdent,
									string playbackClientIP,
									int playbackClientPort)
			: base(XmlCommandID.DM_ReplyClearedFile)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingClearType = recordingClearType;
			this.recordingClearError = recordingClearError;
			this.windowsError = windowsError;
			this.playbackClientIdent = playbackClientIdent;
			this.playbackClientIP = playbackClientIP;
			this.playbackClientPort = playbackClientPort;
		}
	}
}
