/*
 * Packages an export command as an XmlCommand tagged CM_RecordingExportCommand. It addresses one
 * export by management, device server and camera UIDs plus an export identifier, and carries an
 * int command code. The constructor fixes all of these values.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RecordingExportCommand.
	/// </summary>
	[Serializable()]
	public class CM_RecordingExportCommand : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
		private uint cameraUID = 0;
		/// <summary>
		/// The same identifier appears in CM_RecordingExportRequest, where it travels with the task
		/// array.
		/// </summary>
		private uint exportIdent = 0;
		/// <summary>
		/// This is an int code, and no valid values are checked here.
		/// </summary>
		private int recordingExportCommand = 0;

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
		public int RecordingExportCommand
		{
			get
			{
				return this.recordingExportCommand;
			}
		}

		public CM_RecordingExportCommand(uint managementUID, uint deviceServerUID, uint cameraUID, uint exportIdent, int recordingExportCommand) : 
			base(XmlCommandID.CM_RecordingExportCommand)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
			this.recordingExportCommand = recordingExportCommand;
		}
	}
}
