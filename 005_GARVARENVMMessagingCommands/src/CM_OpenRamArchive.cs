/*
 * Packages an archive-open request as an XmlCommand tagged CM_OpenRamArchive. It carries
 * management and camera UIDs, an archive handle, a destination IP and port, a WAN mode flag and
 * transfer rate, a RAM type and a base port. The constructor assigns each argument to its field in
 * declaration order, and no property has a setter.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_OpenRamArchive.
	/// </summary>
	[Serializable()]
	public class CM_OpenRamArchive : XmlCommand
	{
		private uint managementUID = 0;
		private uint cameraUID = 0;
		private uint archiveHandle = 0;
		/// <summary>
		/// The address is held as a plain string, with no parsing or validation here.
		/// </summary>
		private string destinationIP = "";
		private int destinationPort = 0;
		private bool wanModeActive = false;
		/// <summary>
		/// This value is stored even when wanModeActive is false, because the command does not link
		/// the two fields.
		/// </summary>
		private uint wanTransferRate = 0;
		private int ramType = 0;
		private int basePort = 0;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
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
		public uint ArchiveHandle
		{
			get
			{
				return this.archiveHandle;
			}
		}

		[SoapIgnore]
		public string DestinationIP
		{
			get
			{
				return this.destinationIP;
			}
		}

		[SoapIgnore]
		public int DestinationPort
		{
			get
			{
				return this.destinationPort;
			}
		}

		[SoapIgnore]
		public bool WanModeActive
		{
			get
			{
				return this.wanModeActive;
			}
		}

		[SoapIgnore]
		public uint WanTransferRate
		{
			get
			{
				return this.wanTransferRate;
			}
		}

		[SoapIgnore]
		public int RamType
		{
			get
			{
				return this.ramType;
			}
		}

		[SoapIgnore]
		public int BasePort
		{
			get
			{
				return this.basePort;
			}
		}

		public CM_OpenRamArchive(uint managementUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int ramType, int basePort) : 
			base(XmlCommandID.CM_OpenRamArchive)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.wanModeActive = wanModeActive;
			this.wanTransferRate = wanTransferRate;
			this.ramType = ramType;
			this.basePort = basePort;
		}
	}
}
