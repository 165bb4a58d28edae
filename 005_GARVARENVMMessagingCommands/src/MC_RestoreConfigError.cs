/*
 * Carries a file name, an integer error code and a control instance number in a serializable
 * message tagged XmlCommandID.MC_RestoreConfigError. The constructor stores them as passed, and
 * get-only properties expose them.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_RestoreConfigError : XmlCommand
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
		/// No check on fileName or the error code; null, empty or unknown values are stored as
		/// given.
		/// </summary>
		public MC_RestoreConfigError( uint managementUID, string fileName, int backupRestoreError, int controllInstance ) :
			base( XmlCommandID.MC_RestoreConfigError )
		{
			this.managementUID				= managementUID;
			this.fileName					= fileName;
			this.backupRestoreError			= backupRestoreError;
			this.controllInstance			= controllInstance;

		}
	}
}
