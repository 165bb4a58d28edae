/*
 * Signals that the export identified by exportIdent has ended for a client and camera; it carries
 * only these three identifiers.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordingExportEnd : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		/// <summary>
		/// Shares its name and type with the export identifier carried by the export error and
		/// task-finished messages.
		/// </summary>
		private uint exportIdent;
		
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
		public uint ExportIdent
		{
			get { return exportIdent; }
		}
		
		public DM_RecordingExportEnd(int clientIdent, uint cameraUID, uint exportIdent)
			: base(XmlCommandID.DM_RecordingExportEnd)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
		}
	}
}
