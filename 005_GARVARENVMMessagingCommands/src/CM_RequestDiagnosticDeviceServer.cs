/*
 * Packages a request as an XmlCommand tagged CM_RequestDiagnosticDeviceServer. It targets one
 * device server by UID under a management UID and carries a control instance, all assigned once in
 * the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestDiagnosticDeviceServer.
	/// </summary>
	[Serializable()]
	public class CM_RequestDiagnosticDeviceServer : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
		private int controllInstance = 0;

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
		public int ControllInstance
		{
			get
			{
				return this.controllInstance;
			}
		}

		/// <summary>
		/// This class carries the same three values as CM_RequestCheckDiscSize. Only the command ID
		/// passed to the base class distinguishes the two.
		/// </summary>
		public CM_RequestDiagnosticDeviceServer(uint managementUID, uint deviceServerUID, int controllInstance) : 
			base(XmlCommandID.CM_RequestDiagnosticDeviceServer)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
		}
	}
}
