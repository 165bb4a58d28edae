/*
 * Packages a request as an XmlCommand tagged CM_DeleteDataBase. It names a database by a type code
 * plus a DataBaseFile object, together with a management UID and a control instance, all fixed at
 * construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_DeleteDataBase.
	/// </summary>
	[Serializable()]
	public class CM_DeleteDataBase : XmlCommand
	{
		private uint managementUID = 0;
		private int dataBaseType = 0;
		private DataBaseFile dataBaseFile = null;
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

		/// <summary>
		/// Returns the same DataBaseFile reference that was given to the constructor, which may be
		/// null. Changes made to that object elsewhere are visible through this command.
		/// </summary>
		[SoapIgnore]
		public DataBaseFile DataBaseFile
		{
			get
			{
				return this.dataBaseFile;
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

		public CM_DeleteDataBase(uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, int controllInstance) : 
			base(XmlCommandID.CM_DeleteDataBase)
		{
			this.managementUID = managementUID;
			this.dataBaseType = dataBaseType;
			this.dataBaseFile = dataBaseFile;
			this.controllInstance = controllInstance;
		}
	}
}
