/*
 * Reports that an export failed for a client and camera, returning the export identifier, the
 * tasks involved as a RecordingExportTask array, and an integer error code.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordingExportError : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint exportIdent;
		/// <summary>
		/// The array reference is stored as passed, without a copy, so the caller's array and this
		/// command share the same elements, and the RecordingExportTask property returns that same
		/// reference.
		/// </summary>
		RecordingExportTask[] recordingExportTask;
		private int recordingExportError;
		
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
		
		[SoapIgnore]
		public RecordingExportTask[] RecordingExportTask
		{
			get { return recordingExportTask; }
		}
		
		[SoapIgnore]
		public int RecordingExportError
		{
			get { return recordingExportError; }
		}
		
		public DM_RecordingExportError(int clientIdent, uint cameraUID, uint exportIdent, RecordingExportTask[] recordingExportTask, int recordingExportError)
			: base(XmlCommandID.DM_RecordingExportError)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
			this.recordingExportTask = recordingExportTask;
			this.recordingExportError = recordingExportError;
		}
	}
}
