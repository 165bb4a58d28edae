/*
 * Reports finished export tasks for a client, camera and export identifier as an array of
 * RecordingExportTaskResult that is set once in the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordingExportTaskFinished : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint exportIdent;
		/// <summary>
		/// Stored by reference without a copy or a null check, so a null or empty array is kept as
		/// it is, and later changes to the caller's array show through the getter.
		/// </summary>
		RecordingExportTaskResult[] recordingExportTaskResult;
		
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
		public RecordingExportTaskResult[] RecordingExportTaskResult
		{
			get { return recordingExportTaskResult; }
		}
		
		public DM_RecordingExportTaskFinished(int clientIdent, uint cameraUID, uint exportIdent, RecordingExportTaskResult[] recordingExportTaskResult)
			: base(XmlCommandID.DM_RecordingExportTaskFinished)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
			this.recordingExportTaskResult = recordingExportTaskResult;
		}
	}
}
