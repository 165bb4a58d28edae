/*
 * Reports the progress of one smart search as a command tagged MC_RecordingSmartSearchStatus. It
 * holds the three identifiers shared with the End and Error commands, plus a status int, a
 * percentage and a remaining-seconds count. All six values are set only in the constructor and
 * returned unchanged.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_RecordingSmartSearchStatus: XmlCommand
	{
		private uint managementUID;
		private uint cameraUID;
		private uint smartSearchIdent;
		private int progressStatus;
		/// <summary>
		/// progressPercent is a uint with no upper clamp, so 150 is stored as readily as 50, while
		/// a negative percentage cannot be passed at all.
		/// </summary>
		private uint progressPercent;
		private uint secondsUntilFinished;
		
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
		public int ProgressStatus
		{
			get
			{ return this.progressStatus; }
		}

		[SoapIgnore]
		public uint ProgressPercent
		{
			get
			{ return this.progressPercent; }
		}

		[SoapIgnore]
		public uint SecondsUntilFinished
		{
			get
			{ return this.secondsUntilFinished; }
		}
		#endregion

		
		#region Constructor

		public MC_RecordingSmartSearchStatus(uint managementUID, uint cameraUID, uint smartSearchIdent, int progressStatus, uint progressPercent, uint secondsUntilFinished):
			base(XmlCommandID.MC_RecordingSmartSearchStatus)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
			this.progressStatus = progressStatus;
			this.progressPercent = progressPercent;
			this.secondsUntilFinished = secondsUntilFinished;
		}

		#endregion
	}
}
