/*
 * Wraps one management IP string in a command created with the MC_ActiveManagementServer ID. The
 * constructor sets the string once, and after that it is only read.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ActiveManagementServer: XmlCommand
	{
		private string managementIP;
			
		#region Properties
		[SoapIgnore]
		public string ManagementIP
		{
			get
			{ return this.managementIP; }
		}
		#endregion

		
		#region Constructor

		public MC_ActiveManagementServer(string managementIP):
			base(XmlCommandID.MC_ActiveManagementServer)
		{
			this.managementIP = managementIP;
		}

		#endregion
	}
}
