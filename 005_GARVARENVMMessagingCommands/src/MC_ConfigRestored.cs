/*
 * Carries one file name and a control instance number in a serializable message tagged
 * XmlCommandID.MC_ConfigRestored. The constructor stores them as passed, and get-only properties
 * return them.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ConfigRestored : XmlCommand
	{
		uint				managementUID;
		string				fileName;
		int					controllInstance;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public string FileName				{ get { return fileName; }}
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// fileName is stored unchecked; null and empty strings are kept.
		/// </summary>
		public MC_ConfigRestored( uint managementUID, string fileName, int controllInstance) :
			base( XmlCommandID.MC_ConfigRestored )
		{
			this.managementUID				= managementUID;
			this.fileName					= fileName;
			this.controllInstance			= controllInstance;

		}
	}
}
