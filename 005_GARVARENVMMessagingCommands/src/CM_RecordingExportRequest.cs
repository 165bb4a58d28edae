/*
 * Packages a recording export request as an XmlCommand tagged CM_RecordingExportRequest. It names
 * management, device server and camera UIDs, an export identifier and a RecordingExportTask array,
 * all set in the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RecordingExportRequest.
	/// </summary>
	[Serializable()]
	public class CM_RecordingExportRequest : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
		private uint cameraUID = 0;
		/// <summary>
		/// This is the same identifier type that CM_RecordingExportCommand uses, together with the
		/// three UIDs, to address an export.
		/// </summary>
		private uint exportIdent = 0;
		/// <summary>
		/// The array is held by reference as passed in, and null or empty arrays are accepted.
		/// </summary>
		private RecordingExportTask[] recordingExportTask = null;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public uint DeviceServerUID
		{
			get
			{
				return this.deviceServerUID;
			}
		}

		[SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return this.cameraUID;
			}
		}

		[SoapIgnore]
		public uint ExportIdent
		{
			get
			{
				return this.exportIdent;
			}
		}

		[SoapIgnore]
		public RecordingExportTask[] RecordingExportTask
		{
			get
			{
				return this.recordingExportTask;
			}
		}

		public CM_RecordingExportRequest(uint managementUID, uint deviceServerUID, uint cameraUID, uint exportIdent, RecordingExportTask[] recordingExportTask) : 
			base(XmlCommandID.CM_RecordingExportRequest)
		{
			this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
			this.recordingExportTask = recordingExportTask;
		}
	}
}
