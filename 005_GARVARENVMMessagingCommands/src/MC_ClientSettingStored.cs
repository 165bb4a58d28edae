/*
 * Carries a single success flag in an XmlCommand tagged MC_ClientSettingStored; the flag is set
 * once in the constructor.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_ClientSettingStored : XmlCommand
	{
		[System.Xml.Serialization.SoapIgnore]
		public bool Success
		{
			get { return this.success; }
		}

		private bool success;

		public MC_ClientSettingStored(bool success)
			: base(XmlCommandID.MC_ClientSettingStored)
		{
			this.success = success;
		}
	}
}
