/*
 * Adds an int error value to the three smart search identifiers in a command tagged
 * MC_RecordingSmartSearchError. The constructor fixes all four, and getter-only properties return
 * them.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_RecordingSmartSearchError: XmlCommand
	{
		private uint managementUID;
		private uint cameraUID;
		private uint smartSearchIdent;
		/// <summary>
		/// The error is a plain int with no mapping in this class, so zero, negative and unknown
		/// codes are all stored as given.
		/// </summary>
		private int  recordingSmartSearchError;
		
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
		public int RecordingSmartSearchError
		{
			get
			{ return this.recordingSmartSearchError; }
		}
		#endregion

		
		#region Constructor

		public MC_RecordingSmartSearchError(uint managementUID, uint cameraUID, uint smartSearchIdent, int recordingSmartSearchError):
			base(XmlCommandID.MC_RecordingSmartSearchError)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
			this.recordingSmartSearchError = recordingSmartSearchError;
		}

		#endregion
	}
}
