using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Reports a finished media file restore, with the same layout as MC_ConfigRestored.
	/// </summary>
	[Serializable]
	public class MC_MediaFileRestored : XmlCommand
	{
		uint				managementUID;
		string				fileName;
		int					controllInstance;


		#region Properties
		/// <summary>
		/// SoapIgnore keeps the getters from being serialized.
		/// </summary>
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public string FileName				{ get { return fileName; }}
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// The command ID is the only thing that separates this from the configuration restore.
		/// </summary>
		public MC_MediaFileRestored( uint managementUID, string fileName, int controllInstance) :
			base( XmlCommandID.MC_MediaFileRestored )
		{
			this.managementUID				= managementUID;
			this.fileName					= fileName;
			this.controllInstance			= controllInstance;

		}
	}
}
