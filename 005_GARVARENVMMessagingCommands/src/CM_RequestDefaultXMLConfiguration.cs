/*
 * Packages a request as an XmlCommand tagged CM_RequestDefaultXMLConfiguration. Its only payload
 * is a management UID and a control instance. Unlike CM_StoreXMLConfiguration2, it carries no
 * configuration text, version or forced flag.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestDefaultXMLConfiguration.
	/// </summary>
	[Serializable()]
	public class CM_RequestDefaultXMLConfiguration : XmlCommand
	{
		private uint managementUID = 0;
		private int controllInstance = 0;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public int ControllInstance
		{
			get
			{
				return this.controllInstance;
			}
		}

		public CM_RequestDefaultXMLConfiguration(uint managementUID, int controllInstance) : 
			base(XmlCommandID.CM_RequestDefaultXMLConfiguration)
		{
			this.managementUID = managementUID;
			this.controllInstance = controllInstance;
		}
	}
}
