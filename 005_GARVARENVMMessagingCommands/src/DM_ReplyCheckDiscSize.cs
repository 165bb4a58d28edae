/*
 * Answers a disc size check for one device server as a read-only DM_ReplyCheckDiscSize command. It
 * holds the client ident, control instance, recording parameter list and a drive letter string.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyCheckDiscSize : XmlCommand
	{
		private int clientIdent;
		private uint deviceServerUID;
		private int controllInstance;
		/// <summary>
		/// The List type is written fully qualified, so this file needs no
		/// System.Collections.Generic using. The list is kept by reference, not copied.
		/// </summary>
		private System.Collections.Generic.List<DSRecordingParameter> recordingParameterList;
		private string driveLetter;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint DeviceServerUID { get { return deviceServerUID; } }
		[SoapIgnore]
		public int ControllInstance { get { return controllInstance; } }
		[SoapIgnore]
		public System.Collections.Generic.List<DSRecordingParameter> RecordingParameterList { get { return recordingParameterList; } }
		[SoapIgnore]
		public string DriveLetter { get { return driveLetter; } }

		public DM_ReplyCheckDiscSize(int clientIdent,
			uint deviceServerUID,
			int controllInstance,
			System.Collections.Generic.List<DSRecordingParameter> recordingParameterList,
			string driveLetter)
			: base(XmlCommandID.DM_ReplyCheckDiscSize)
		{
			this.clientIdent = clientIdent;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
			this.recordingParameterList = recordingParameterList;
			// The drive letter is an unchecked string, so an empty or longer value is stored as
			// given.
			this.driveLetter = driveLetter;
		}
	}
}
