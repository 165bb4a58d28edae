/*
 * Reports an int error code as an XmlCommand tagged CM_RecordingExportError. The error applies to
 * an array of RecordingExportTask entries for one management, device server and camera. Unlike
 * CM_RecordingExportRequest, it carries no export identifier.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RecordingExportError.
	/// </summary>
	[Serializable()]
	public class CM_RecordingExportError : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
		private uint cameraUID = 0;
		/// <summary>
		/// The caller's array reference is stored directly and may be null or empty. Later writes
		/// to its elements show through RecordingExportTask.
		/// </summary>
		private RecordingExportTask[] recordingExportTask = null;
		private int recordingExportError = 0;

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
		public RecordingExportTask[] RecordingExportTask
		{
			get
			{
				return this.recordingExportTask;
			}
		}

		[SoapIgnore]
		public int RecordingExportError
		{
			get
			{
				return this.recordingExportError;
			}
		}

		/// <summary>
		/// None of the arguments is validated.
		/// </summary>
		public CM_RecordingExportError(uint managementUID, uint deviceServerUID, uint cameraUID, RecordingExportTask[] recordingExportTask, int recordingExportError) : 
			base(XmlCommandID.CM_RecordingExportError)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.cameraUID = cameraUID;
			this.recordingExportTask = recordingExportTask;
			this.recordingExportError = recordingExportError;
		}
	}
}
