/*
 * Reports the level of one input, identified by UID, as a true or false value in a read-only
 * DM_StatusInput command.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_StatusInput : XmlCommand
	{
		private uint inputUID;
		private bool inputLevel;
		[SoapIgnore]
		public uint InputUID { get { return inputUID; } }
		[SoapIgnore]
		public bool InputLevel { get { return inputLevel; } }

		public DM_StatusInput(uint inputUID, bool inputLevel)
			: base(XmlCommandID.DM_StatusInput)
		{
			this.inputUID = inputUID;
			this.inputLevel = inputLevel;
		}
	}
}
