/*
 * Returns export results as an XmlCommand tagged CM_RecordingExportFinished. It holds an array of
 * RecordingExportTaskResult for one management, device server and camera, set once by the
 * constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RecordingExportFinished.
	/// </summary>
	[Serializable()]
	public class CM_RecordingExportFinished : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
		private uint cameraUID = 0;
		/// <summary>
		/// The array reference is kept as given. A null array, an empty array and later element
		/// changes all pass through RecordingExportTaskResult unchanged.
		/// </summary>
		private RecordingExportTaskResult[] recordingExportTaskResult = null;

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
		public RecordingExportTaskResult[] RecordingExportTaskResult
		{
			get
			{
				return this.recordingExportTaskResult;
			}
		}

		/// <summary>
		/// Unlike the request and command forms, this constructor takes no export identifier.
		/// </summary>
		public CM_RecordingExportFinished(uint managementUID, uint deviceServerUID, uint cameraUID, RecordingExportTaskResult[] recordingExportTaskResult) : 
			base(XmlCommandID.CM_RecordingExportFinished)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.cameraUID = cameraUID;
			this.recordingExportTaskResult = recordingExportTaskResult;
		}
	}
}
