/*
 * Marks the end of one smart search, identified by client ident, camera UID and search ident, as a
 * read-only DM_RecordingSmartSearchEnd command.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordingSmartSearchEnd : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint smartSearchIdent;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public uint SmartSearchIdent { get { return smartSearchIdent; } }

		/// <summary>
		/// The three identifiers are stored unchecked, and nothing here ties them to a known
		/// search.
		/// </summary>
		public DM_RecordingSmartSearchEnd(int clientIdent, uint cameraUID, uint smartSearchIdent)
			: base(XmlCommandID.DM_RecordingSmartSearchEnd)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
		}
	}
}
