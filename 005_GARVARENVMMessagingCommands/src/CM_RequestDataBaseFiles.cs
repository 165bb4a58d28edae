/*
 * Packages a request as an XmlCommand tagged CM_RequestDataBaseFiles. It carries a management UID,
 * a database type code and a control instance. The backup, restore and delete database commands
 * use the same type and instance fields.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestDataBaseFiles.
	/// </summary>
	[Serializable()]
	public class CM_RequestDataBaseFiles : XmlCommand
	{
		private uint managementUID = 0;
		/// <summary>
		/// This is a plain int, and it is not checked against any list of types.
		/// </summary>
		private int dataBaseType = 0;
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
		public int ControllInstance
		{
			get
			{
				return this.controllInstance;
			}
		}

		public CM_RequestDataBaseFiles(uint managementUID, int dataBaseType, int controllInstance) : 
			base(XmlCommandID.CM_RequestDataBaseFiles)
		{
			this.managementUID = managementUID;
			this.dataBaseType = dataBaseType;
			this.controllInstance = controllInstance;
		}
	}
}
