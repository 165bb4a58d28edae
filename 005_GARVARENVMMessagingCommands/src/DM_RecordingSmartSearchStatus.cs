/*
 * Reports progress of one smart search as a DM_RecordingSmartSearchStatus command. It holds a
 * signed progress status, a percent value and a seconds-until-finished count, keyed by client,
 * camera and search ident.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordingSmartSearchStatus : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint smartSearchIdent;
		private int progressStatus;
		/// <summary>
		/// Unsigned and unchecked, so nothing here limits it to 0 through 100; a value such as 150
		/// is stored as given.
		/// </summary>
		private uint progressPercent;
		private uint secondsUntilFinished;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public uint SmartSearchIdent { get { return smartSearchIdent; } }
		[SoapIgnore]
		public int ProgressStatus { get { return progressStatus; } }
		[SoapIgnore]
		public uint ProgressPercent { get { return progressPercent; } }
		[SoapIgnore]
		public uint SecondsUntilFinished { get { return secondsUntilFinished; } }

		/// <summary>
		/// Fields are assigned once and have no setters, so each progress update needs a new
		/// command object.
		/// </summary>
		public DM_RecordingSmartSearchStatus(int clientIdent, uint cameraUID, uint smartSearchIdent, int progressStatus, uint progressPercent, uint secondsUntilFinished)
			: base(XmlCommandID.DM_RecordingSmartSearchStatus)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
			this.progressStatus = progressStatus;
			this.progressPercent = progressPercent;
			this.secondsUntilFinished = secondsUntilFinished;
		}
	}
}
