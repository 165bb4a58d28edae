using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Reports a finished media file backup; its fields match the configuration backup and only the
	/// command ID differs.
	/// </summary>
	[Serializable]
	public class MC_MediaFileBackuped : XmlCommand
	{
		uint				managementUID;
		string				destinationPath;
		string				sourcePath;
		int					controllInstance;


		#region Properties
		/// <summary>
		/// SoapIgnore keeps these getters out of the serialized form.
		/// </summary>
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public string DestinationPath		{ get { return destinationPath; }}
		[SoapIgnore]
		public string SourcePath			{ get { return sourcePath; }}
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; }}
		#endregion
		
		/// <summary>
		/// The destination is stored before the source, so take care not to swap the two string
		/// arguments, which share a type.
		/// </summary>
		public MC_MediaFileBackuped( uint managementUID, string destinationPath, string sourcePath, int controllInstance) :
			base( XmlCommandID.MC_MediaFileBackuped )
		{
			this.managementUID				= managementUID;
			this.destinationPath			= destinationPath;
			this.sourcePath					= sourcePath;
			this.controllInstance			= controllInstance;

		}
	}
}
