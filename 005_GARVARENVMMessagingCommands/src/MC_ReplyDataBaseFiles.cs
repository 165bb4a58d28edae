/*
 * Returns a set of DataBaseFile entries, with a database type and a control instance, under the
 * MC_ReplyDataBaseFiles command ID; the constructor sets the values once.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyDataBaseFiles : XmlCommand
	{
		private uint managementUID; 

		private int  dataBaseType;

		/// <summary>
		/// The array is stored and returned by reference, and null is accepted. Elements changed
		/// after construction, by the sender or a reader, change what the message holds.
		/// </summary>
		private DataBaseFile[ ] dataBaseFiles;

		private int  controllInstance;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public int DataBaseType
		{
			get	{	return this.dataBaseType;	}
		}

        [SoapIgnore]	
		public DataBaseFile[] DataBaseFiles
		{
			get	{	return this.dataBaseFiles;	}
		}

        [SoapIgnore]	
		public int ControllInstance
		{
			get	{	return this.controllInstance;	}
		}


		public MC_ReplyDataBaseFiles(uint managementUID, 
			int  dataBaseType, 
			DataBaseFile[ ] dataBaseFiles, 
			int  controllInstance) 
			: base(XmlCommandID.MC_ReplyDataBaseFiles)
		{
			this.managementUID = managementUID;
			this.dataBaseType = dataBaseType;
			this.dataBaseFiles = dataBaseFiles;
			this.controllInstance = controllInstance;
		}
	}

}
