/*
 * Returns the last RAM archive of one camera as a DM_ReplyLastRamArchive command. It holds an
 * archive handle, a recording type and a CameraRecord2 object, addressed to the requesting client.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyLastRamArchive : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint archiveHandle;
		private int recType;
		/// <summary>
		/// The CameraRecord2 object is kept by reference, so any later change the caller makes to
		/// it shows in the command.
		/// </summary>
		private CameraRecord2 cameraRecord2;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public uint ArchiveHandle { get { return archiveHandle; } }
		[SoapIgnore]
		public int RecType { get { return recType; } }
		[SoapIgnore]
		public CameraRecord2 CameraRecord2 { get { return cameraRecord2; } }

		public DM_ReplyLastRamArchive(int clientIdent, uint cameraUID, uint archiveHandle, int recType, CameraRecord2 cameraRecord2)
			: base(XmlCommandID.DM_ReplyLastRamArchive)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.recType = recType;
			this.cameraRecord2 = cameraRecord2;
		}
	}
}
