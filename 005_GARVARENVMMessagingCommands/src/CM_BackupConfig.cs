/*
 * Packages a configuration backup request as an XmlCommand. The constructor tags it with
 * XmlCommandID.CM_BackupConfig and stores the management UID, destination path and control
 * instance, and the getters return those values without setters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_BackupConfig.
	/// </summary>
	[Serializable()]
	public class CM_BackupConfig : XmlCommand
	{
		private uint managementUID = 0;
		private string destinationPath = "";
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
		public string DestinationPath
		{
			get
			{
				return this.destinationPath;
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
		/// No argument is checked here, so a null or empty destinationPath is stored exactly as
		/// passed.
		/// </summary>
		public CM_BackupConfig(uint managementUID, string destinationPath, int controllInstance) : 
			base(XmlCommandID.CM_BackupConfig)
		{
			this.managementUID = managementUID;
			this.destinationPath = destinationPath;
			this.controllInstance = controllInstance;
		}
	}
}
