/*
 * Reports a source path and a destination path with a control instance number in a serializable
 * message tagged XmlCommandID.MC_ConfigBackuped. It has no error field, and all values are set
 * once in the constructor.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ConfigBackuped : XmlCommand
	{
		uint				managementUID;
		string				destinationPath;
		string				sourcePath;
		int					controllInstance;


		#region Properties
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
		/// destinationPath comes before sourcePath here; both are strings, so swapping them at a
		/// call site compiles and silently reverses the two properties.
		/// </summary>
		public MC_ConfigBackuped( uint managementUID, string destinationPath, string sourcePath, int controllInstance) :
			base( XmlCommandID.MC_ConfigBackuped )
		{
			this.managementUID				= managementUID;
			this.destinationPath			= destinationPath;
			this.sourcePath					= sourcePath;
			this.controllInstance			= controllInstance;

		}
	}
}
