/*
 * Packages a request as an XmlCommand tagged CM_RequestVideoDevicesFile. Its payload is a
 * management UID and a control instance, fixed by the constructor and exposed through read-only
 * getters marked SoapIgnore.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestVideoDevicesFile.
	/// </summary>
	[Serializable()]
	public class CM_RequestVideoDevicesFile : XmlCommand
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

		/// <summary>
		/// No checks are made, and zero for either argument matches the field default.
		/// </summary>
		public CM_RequestVideoDevicesFile(uint managementUID, int controllInstance) : 
			base(XmlCommandID.CM_RequestVideoDevicesFile)
		{
			this.managementUID = managementUID;
			this.controllInstance = controllInstance;
		}
	}
}
