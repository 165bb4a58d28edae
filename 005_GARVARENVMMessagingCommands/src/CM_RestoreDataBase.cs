/*
 * Packages a request as an XmlCommand tagged CM_RestoreDataBase. It has the same payload shape as
 * CM_DeleteDataBase: a management UID, a database type code, a DataBaseFile and a control
 * instance, all set once by the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RestoreDataBase.
	/// </summary>
	[Serializable()]
	public class CM_RestoreDataBase : XmlCommand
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

		[SoapIgnore]
		public DataBaseFile DataBaseFile
		{
			// Returns the DataBaseFile reference received by the constructor, which may be null.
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

		/// <summary>
		/// Only the command ID passed to the base class distinguishes this from CM_DeleteDataBase.
		/// </summary>
		public CM_RestoreDataBase(uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, int controllInstance) : 
			base(XmlCommandID.CM_RestoreDataBase)
		{
			this.managementUID = managementUID;
			this.dataBaseType = dataBaseType;
			this.dataBaseFile = dataBaseFile;
			this.controllInstance = controllInstance;
		}
	}
}
