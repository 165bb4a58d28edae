/*
 * Packages a reset request as an XmlCommand tagged CM_ResetDeviceServer. It names a device server
 * by UID under a management UID. Unlike CM_RequestDiagnosticDeviceServer, it carries no control
 * instance.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_ResetDeviceServer.
	/// </summary>
	[Serializable()]
	public class CM_ResetDeviceServer : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;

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

		/// <summary>
		/// Both UIDs are stored as given, zero included.
		/// </summary>
		public CM_ResetDeviceServer(uint managementUID, uint deviceServerUID) : 
			base(XmlCommandID.CM_ResetDeviceServer)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
		}
	}
}
