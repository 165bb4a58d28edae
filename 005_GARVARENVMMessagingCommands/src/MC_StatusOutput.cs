/*
 * Reports an output's state under the MC_StatusOutput command ID as three uints: the management
 * UID, the output UID and the state. The constructor sets them once, there are no setters, and
 * adjacent uint parameters let a swap compile silently.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_StatusOutput : XmlCommand
	{
		private uint managementUID;

		private uint outputUID;

		private uint outputState;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint OutputUID
		{
			get	{	return this.outputUID;	}
		}

        [SoapIgnore]	
		public uint OutputState
		{
			get	{	return this.outputState;	}
		}

		public MC_StatusOutput(uint managementUID, uint outputUID, uint outputState) 
			: base(XmlCommandID.MC_StatusOutput)
		{
			this.managementUID = managementUID;
			this.outputUID = outputUID;
			this.outputState = outputState;
		}
	}

}
