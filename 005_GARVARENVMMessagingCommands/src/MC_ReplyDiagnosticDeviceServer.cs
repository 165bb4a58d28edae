/*
 * Carries diagnostic figures for one device server under the MC_ReplyDiagnosticDeviceServer
 * command ID: UIDs, a disc size, two memory usage values, two CPU usage values and a control
 * instance. The constructor stores them as passed, and the properties are getter-only.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyDiagnosticDeviceServer : XmlCommand
	{

		private uint managementUID;

		private uint deviceServerUID;

		private uint maxSizeDisc;

		private uint physicalMemUsage;

		private uint virtuelMemUsage;

		/// <summary>
		/// cPUUsage and totalCPUUsage are separate uints with no relation enforced, so a CPUUsage
		/// above TotalCPUUsage is stored as is.
		/// </summary>
		private uint cPUUsage;

		private uint totalCPUUsage;	

		private int  controllInstance;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint DeviceServerUID
		{
			get	{	return this.deviceServerUID;	}
		}

        [SoapIgnore]	
		public uint MaxSizeDisc
		{
			get	{	return this.maxSizeDisc;	}
		}

        [SoapIgnore]	
		public uint PhysicalMemUsage
		{
			get	{	return this.physicalMemUsage;	}
		}

        [SoapIgnore]	
		public uint VirtuelMemUsage
		{
			get	{	return this.virtuelMemUsage;	}
		}

        [SoapIgnore]	
        public uint CPUUsage
        {
            get { return this.cPUUsage; }
        }

        [SoapIgnore]	
        public uint TotalCPUUsage
        {
            get { return this.totalCPUUsage; }
        }

        [SoapIgnore]	
		public int ControllInstance
		{
			get	{	return this.controllInstance;	}
		}



		/// <summary>
		/// Six uint parameters run from deviceServerUID to totalCPUUsage, so swapped arguments
		/// compile silently. controllInstance comes last here, whereas MC_ReplyCheckDiscSize takes
		/// it third.
		/// </summary>
		public MC_ReplyDiagnosticDeviceServer(uint managementUID, uint deviceServerUID, uint maxSizeDisc, uint physicalMemUsage, uint virtuelMemUsage, uint cPUUsage, uint totalCPUUsage, int controllInstance) 
			: base(XmlCommandID.MC_ReplyDiagnosticDeviceServer)
		{
			this.managementUID = managementUID;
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
