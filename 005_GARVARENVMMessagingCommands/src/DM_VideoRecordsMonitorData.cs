/*
 * Reports the space used by video records, an unsigned count named in megabytes, as a
 * DM_VideoRecordsMonitorData command.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_VideoRecordsMonitorData : XmlCommand
	{
		/// <summary>
		/// As a uint, the value cannot go past 4294967295.
		/// </summary>
		private uint usageVideoRecordsMBytes;
		[SoapIgnore]
		public uint UsageVideoRecordsMBytes { get { return usageVideoRecordsMBytes; } }

		public DM_VideoRecordsMonitorData(uint usageVideoRecordsMBytes)
			: base(XmlCommandID.DM_VideoRecordsMonitorData)
		{
			this.usageVideoRecordsMBytes = usageVideoRecordsMBytes;
		}
	}
}
