/*
 * Answers a diagnostic request with one device server's figures as a
 * DM_ReplyDiagnosticDeviceServer command. It holds the maximum disc size, physical and virtual
 * memory usage, CPU usage and total CPU usage, plus the client ident and control instance.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyDiagnosticDeviceServer : XmlCommand
	{
		private int clientIdent;
		private uint deviceServerUID;
		/// <summary>
		/// All measurement fields are uint, and no unit or scale is defined here, so sender and
		/// receiver must agree on units elsewhere.
		/// </summary>
		private uint maxSizeDisc;
		private uint physicalMemUsage;
		private uint virtuelMemUsage;
		private uint cPUUsage;
		private uint totalCPUUsage;
		private int controllInstance;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint DeviceServerUID { get { return deviceServerUID; } }
		[SoapIgnore]
		public uint MaxSizeDisc { get { return maxSizeDisc; } }
		[SoapIgnore]
		public uint PhysicalMemUsage { get { return physicalMemUsage; } }
		[SoapIgnore]
		public uint VirtuelMemUsage { get { return virtuelMemUsage; } }
		[SoapIgnore]
		public uint CPUUsage { get { return cPUUsage; } }
		[SoapIgnore]
		public uint TotalCPUUsage { get { return totalCPUUsage; } }
		[SoapIgnore]
		public int ControllInstance { get { return controllInstance; } }

		/// <summary>
		/// Parameters are assigned one to one to fields of the same order. Here controllInstance
		/// comes last, whereas in DM_ReplyCheckDiscSize it follows the server UID.
		/// </summary>
		public DM_ReplyDiagnosticDeviceServer(int clientIdent,
			uint deviceServerUID,
			uint maxSizeDisc,
			uint physicalMemUsage,
			uint virtuelMemUsage,
			uint cPUUsage,
			uint totalCPUUsage,
			int controllInstance)
			: base(XmlCommandID.DM_ReplyDiagnosticDeviceServer)
		{
			this.clientIdent = clientIdent;
			this.deviceServerUID = deviceServerUID;
			this.maxSizeDisc = maxSizeDisc;
			this.physicalMemUsage = physicalMemUsage;
			this.virtuelMemUsage = virtuelMemUsage;
			this.cPUUsage = cPUUsage;
			this.totalCPUUsage = totalCPUUsage;
			this.controllInstance = controllInstance;
		}
	}
}
