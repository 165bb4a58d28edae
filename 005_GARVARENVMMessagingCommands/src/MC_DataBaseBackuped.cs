/*
 * Carries a database type code, a DataBaseFile, a destination path and a control instance number
 * in a serializable message tagged XmlCommandID.MC_DataBaseBackuped. It has no error field, and
 * every value is set once by the constructor.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DataBaseBackuped : XmlCommand
	{
		uint				managementUID;
		int					dataBaseType;
		DataBaseFile		dataBaseFile;
		string				destinationPath;
		int					controllInstance;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public int DataBaseType				{ get { return dataBaseType; } }
		[SoapIgnore]
		public DataBaseFile DataBaseFile	{ get { return dataBaseFile; } }
		[SoapIgnore]
		public string DestinationPath		{ get { return destinationPath; }}
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// Argument order is type, file, path, instance; none is validated, so null dataBaseFile or
		/// destinationPath values pass straight through to the properties.
		/// </summary>
		public MC_DataBaseBackuped( uint managementUID, int dataBaseType, DataBaseFile dataBaseFile, string destinationPath, int controllInstance ) :
			base( XmlCommandID.MC_DataBaseBackuped )
		{
			this.managementUID				= managementUID;
			this.dataBaseType				= dataBaseType;
			this.dataBaseFile				= dataBaseFile;
			this.destinationPath			= destinationPath;
			this.controllInstance			= controllInstance;

		}
	}
}
