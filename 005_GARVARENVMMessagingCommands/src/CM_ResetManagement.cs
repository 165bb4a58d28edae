/*
 * Packages a reset request as an XmlCommand tagged CM_ResetManagement. Its only payload is the
 * management UID set in the constructor, which ManagementUID reads back.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_ResetManagement.
	/// </summary>
	[Serializable()]
	public class CM_ResetManagement : XmlCommand
	{
		private uint managementUID = 0;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		public CM_ResetManagement(uint managementUID) : 
			base(XmlCommandID.CM_ResetManagement)
		{
			this.managementUID = managementUID;
		}
	}
}
