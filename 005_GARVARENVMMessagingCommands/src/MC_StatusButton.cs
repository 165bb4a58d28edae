/*
 * Reports a button's state under the MC_StatusButton command ID as three uints: the management
 * UID, the button UID and the state. All are fixed at construction, and because the uint
 * parameters are adjacent, a swapped argument compiles silently.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_StatusButton : XmlCommand
	{
		private uint managementUID;

		private uint buttonUID;

		private uint buttonState;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint ButtonUID
		{
			get	{	return this.buttonUID;	}
		}

        [SoapIgnore]	
		public uint ButtonState
		{
			get	{	return this.buttonState;	}
		}

		public MC_StatusButton(uint managementUID, uint buttonUID, uint buttonState) 
			: base(XmlCommandID.MC_StatusButton)
		{
			this.managementUID = managementUID;
			this.buttonUID = buttonUID;
			this.buttonState = buttonState;
		}
	}

}
