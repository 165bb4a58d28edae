/*
 * Packages a database backup request as an XmlCommand tagged CM_BackupDataBase. It bundles a
 * management UID, a database type code, a destination path and a control instance. The constructor
 * is the only code that writes these fields, and each read-only property returns its field.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_BackupDataBase.
	/// </summary>
	[Serializable()]
	public class CM_BackupDataBase : XmlCommand
	{
		private uint managementUID = 0;
		/// <summary>
		/// This is a plain int, and no range or set of values is enforced here.
		/// </summary>
		private int dataBaseType = 0;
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
		public int DataBaseType
		{
			get
			{
				return this.dataBaseType;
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
		/// Each field starts at its default and is overwritten here.
		/// </summary>
		public CM_BackupDataBase(uint managementUID, int dataBaseType, string destinationPath, int controllInstance) : 
			base(XmlCommandID.CM_BackupDataBase)
		{
			this.managementUID = managementUID;
			this.dataBaseType = dataBaseType;
			this.destinationPath = destinationPath;
			this.controllInstance = controllInstance;
		}
	}
}
