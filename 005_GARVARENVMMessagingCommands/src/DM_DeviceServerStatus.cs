/*
 * Wraps a device server's 64-bit status value and its parameter and recording parameter lists in a
 * DM_DeviceServerStatus command. The constructor sets all three values, and they are exposed only
 * through read-only getters.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_DeviceServerStatus : XmlCommand
	{
		private ulong deviceServerStatus;
		private List<DeviceServerParameter> deviceServerParameterList;
		private List<DSRecordingParameter> recordingParameterList;

		[SoapIgnore]
		public ulong DeviceServerStatus { get { return deviceServerStatus; } }
		[SoapIgnore]
		public List<DeviceServerParameter> DeviceServerParameterList { get { return deviceServerParameterList; } }
		[SoapIgnore]
		public List<DSRecordingParameter> RecordingParameterList { get { return recordingParameterList; } }

		/// <summary>
		/// Both lists are stored by reference, with no copy and no null check, so changes the
		/// caller makes after construction show through the getters.
		/// </summary>
		public DM_DeviceServerStatus(ulong deviceServerStatus, List<DeviceServerParameter> deviceServerParameterList, List<DSRecordingParameter> recordingParameterList)
			: base(XmlCommandID.DM_DeviceServerStatus)
		{
			this.deviceServerStatus = deviceServerStatus;
			this.deviceServerParameterList = deviceServerParameterList;
			this.recordingParameterList = recordingParameterList;
		}
	}
}
