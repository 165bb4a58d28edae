/*
 * Carries default views as a string, with a file version and a control instance number, in a
 * serializable message tagged XmlCommandID.MC_ReplyDefaultViews. The constructor converts the
 * string to bytes with Compression.StringToArray, and the getter rebuilds it with
 * Compression.ArrayToString.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyDefaultViews : XmlCommand
	{
		uint				managementUID;
		byte[]				defaultViews;
		int					versionFile;
		int					controllInstance;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		/// <summary>
		/// Rebuilt from the byte array on each access, so repeated reads repeat the conversion
		/// work.
		/// </summary>
		[SoapIgnore]
		public string DefaultViews			{ get { return Compression.ArrayToString(defaultViews);	} }
		[SoapIgnore]
		public int VersionFile				{ get { return versionFile; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; } }
		#endregion
		
		public MC_ReplyDefaultViews(uint managementUID, string defaultViews, int versionFile, int controllInstance) :
			base(XmlCommandID.MC_ReplyDefaultViews )
		{
			this.managementUID				= managementUID;
			this.defaultViews				= Compression.StringToArray(defaultViews);
			this.versionFile				= versionFile;
			this.controllInstance			= controllInstance;			
		}

	}
}
