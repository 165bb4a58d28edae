/*
 * Sends a managementUID with a disconnect flag under the MC_NewConfiguration command ID; the
 * constructor sets both, and they are readable only through getter-only properties.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_NewConfiguration : XmlCommand
	{
		private uint managementUID;

		private bool disconnect;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public bool Disconnect
		{
			get	{	return this.disconnect;	}
		}

		public MC_NewConfiguration(uint managementUID, bool disconnect) 
			: base(XmlCommandID.MC_NewConfiguration)
		{
			this.managementUID = managementUID;
			this.disconnect = disconnect;
		}
	}

}
