/*
 * Reports an input's state under the MC_StatusInput command ID as three uints: the management UID,
 * the input UID and the state. The constructor sets them once, there are no setters, and adjacent
 * uint parameters let a swap compile silently.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_StatusInput : XmlCommand
	{
		private uint managementUID;

		private uint inputUID;

		private uint inputState;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint InputUID
		{
			get	{	return this.inputUID;	}
		}

        [SoapIgnore]	
		public uint InputState
		{
			get	{	return this.inputState;	}
		}

		public MC_StatusInput(uint managementUID, uint inputUID, uint inputState) 
			: base(XmlCommandID.MC_StatusInput)
		{
			this.managementUID = managementUID;
			this.inputUID = inputUID;
			this.inputState = inputState;
		}
	}

}
