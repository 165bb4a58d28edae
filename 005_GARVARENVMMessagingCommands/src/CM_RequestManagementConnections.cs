/*
 * Sends a payload-free XmlCommand tagged CM_RequestManagementConnections. Unlike
 * CM_RequestClientConnections, it carries no management UID.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestManagementConnections.
	/// </summary>
	[Serializable()]
	public class CM_RequestManagementConnections : XmlCommand
	{
		public CM_RequestManagementConnections() :
			base(XmlCommandID.CM_RequestManagementConnections)		
		{
		}
	}
}
