/*
 * Returns a device server's NIC array to the requesting client, identified by clientIdent, as a
 * DM_ReplyDeviceServerNICs command.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyDeviceServerNICs : XmlCommand
	{

		private int clientIdent;
		/// <summary>
		/// The array is kept and returned by reference, so changes made to it reach the command.
		/// </summary>
		private NIC[] dviceServerNICList;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public NIC[] DeviceServerNICList { get { return dviceServerNICList; } }
		
		public DM_ReplyDeviceServerNICs(int clientIdent, NIC[] dviceServerNICList)
			: base(XmlCommandID.DM_ReplyDeviceServerNICs)
		{
			this.clientIdent = clientIdent;
			this.dviceServerNICList = dviceServerNICList;
		}
	}
}
