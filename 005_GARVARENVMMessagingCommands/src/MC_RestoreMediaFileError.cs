/*
 * Carries a file name, an integer error code and a control instance number in a serializable
 * message tagged XmlCommandID.MC_RestoreMediaFileError. It has the same fields as
 * MC_RestoreConfigError, with only the command ID different.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_RestoreMediaFileError : XmlCommand
	{
		uint				managementUID;
		string				fileName;
		int					backupRestoreError;
		int					controllInstance;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public string FileName				{ get { return fileName; }}
		[SoapIgnore]
		public int BackupRestoreError		{ get { return backupRestoreError; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// Values are stored as passed; a null fileName is kept and returned by FileName.
		/// </summary>
		public MC_RestoreMediaFileError( uint managementUID, string fileName, int backupRestoreError, int controllInstance ) :
			base( XmlCommandID.MC_RestoreMediaFileError )
		{
			this.managementUID				= managementUID;
			this.fileName					= fileName;
			this.backupRestoreError			= backupRestoreError;
			this.controllInstance			= controllInstance;

		}
	}
}
