/*
 * Carries a default client configuration as a string, with a file version and a control instance
 * number, in a serializable message tagged XmlCommandID.MC_ReplyDefaultClientConfigs. The string
 * is converted to a byte array by Compression.StringToArray on construction and kept only in that
 * form.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyDefaultClientConfigs : XmlCommand
	{
		uint				managementUID;
		byte[]				defaultClientConfigs;
		int					versionFile;
		int					controllInstance;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		/// <summary>
		/// Converts the stored bytes back with Compression.ArrayToString on every read, so the
		/// conversion repeats each time; cache the result if you need it more than once.
		/// </summary>
		[SoapIgnore]
		public string DefaultClientConfigs	{ get { return Compression.ArrayToString(defaultClientConfigs);	} }
		[SoapIgnore]
		public int VersionFile				{ get { return versionFile; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; } }
		#endregion
		
		public MC_ReplyDefaultClientConfigs(uint managementUID, string defaultClientConfigs, int versionFile, int controllInstance) :
			base(XmlCommandID.MC_ReplyDefaultClientConfigs )
		{
			this.managementUID				= managementUID;
			// Only the byte array is kept, not the original string, so the property can return
			// only what ArrayToString rebuilds from it.
			this.defaultClientConfigs		= Compression.StringToArray(defaultClientConfigs);
			this.versionFile				= versionFile;
			this.controllInstance			= controllInstance;			
		}

	}
}
