/*
 * Reports the status of one I/O device, identified by UID, as an integer code in a read-only
 * DM_StatusIODevice command.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_StatusIODevice : XmlCommand
	{
		private uint ioDeviceUID;
		/// <summary>
		/// A plain int status, with no enum or range check here.
		/// </summary>
		private int ioDeviceStatus;

		[SoapIgnore]
		public uint IODeviceUID { get { return ioDeviceUID; } }
		[SoapIgnore]
		public int IODeviceStatus { get { return ioDeviceStatus; } }

		public DM_StatusIODevice(uint ioDeviceUID, int ioDeviceStatus)
			: base(XmlCommandID.DM_StatusIODevice)
		{
			this.ioDeviceUID = ioDeviceUID;
			this.ioDeviceStatus = ioDeviceStatus;
		}
	}
}
