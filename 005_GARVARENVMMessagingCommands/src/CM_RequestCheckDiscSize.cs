/*
 * Packages a request as an XmlCommand tagged CM_RequestCheckDiscSize. It targets one device server
 * under a management UID and carries a control instance. It holds only these three values and no
 * size or path.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Summary description for CM_RequestCheckDiscSize.
	/// </summary>
	[Serializable()]
	public class CM_RequestCheckDiscSize : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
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
		public uint DeviceServerUID
		{
			get
			{
				return this.deviceServerUID;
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

		/// <summary>
		/// Values are stored as given, and zero is not rejected even though it equals each field's
		/// default.
		/// </summary>
		public CM_RequestCheckDiscSize(uint managementUID, uint deviceServerUID, int controllInstance) : 
			base(XmlCommandID.CM_RequestCheckDiscSize)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
		}
	}
}
