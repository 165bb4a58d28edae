/*
 * Packages a request as an XmlCommand tagged CM_RequestLicenceFile. It carries a management UID
 * and a control instance, while licence content appears only in CM_StoreLicenceFile.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestLicenceFile.
	/// </summary>
	[Serializable()]
	public class CM_RequestLicenceFile : XmlCommand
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
		/// Both values are stored without checks.
		/// </summary>
		public CM_RequestLicenceFile(uint managementUID, int controllInstance) : 
			base(XmlCommandID.CM_RequestLicenceFile)
		{
			this.managementUID = managementUID;
			this.controllInstance = controllInstance;
		}
	}
}
