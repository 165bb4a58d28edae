/*
 * Packages a request as an XmlCommand tagged CM_RequestClientConnections. Its only payload is the
 * management UID given to the constructor, which ManagementUID returns without a setter.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestClientConnections.
	/// </summary>
	[Serializable()]
	public class CM_RequestClientConnections : XmlCommand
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

		public CM_RequestClientConnections(uint managementUID) :
			base(XmlCommandID.CM_RequestClientConnections)
		{
			this.managementUID = managementUID;
		}

	}
}
