/*
 * Carries a default XML configuration string, a configuration version and a control instance
 * number in a serializable message tagged XmlCommandID.MC_ReplyDefaultXMLConfiguration. The string
 * is converted to bytes by Compression.StringToArray on construction and returned through
 * Compression.ArrayToString.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyDefaultXMLConfiguration : XmlCommand
	{
		uint				managementUID;
		byte[]				defaultXMLConfig;
		int					versionConfig;
		int					controllInstance;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		/// <summary>
		/// Calls ArrayToString each time it is read; callers that read it often should keep the
		/// returned string.
		/// </summary>
		[SoapIgnore]
		public string DefaultXMLConfig		{ get { return Compression.ArrayToString(defaultXMLConfig);	} }
		[SoapIgnore]
		public int VersionConfig			{ get { return versionConfig; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; } }
		#endregion
		
		public MC_ReplyDefaultXMLConfiguration(uint managementUID, string defaultXMLConfig, int versionConfig, int controllInstance) :
			base(XmlCommandID.MC_ReplyDefaultXMLConfiguration )
		{
			this.managementUID				= managementUID;
			this.defaultXMLConfig			= Compression.StringToArray(defaultXMLConfig);
			// The version is stored as passed; this class does not compare it against anything.
			this.versionConfig				= versionConfig;
			this.controllInstance			= controllInstance;			
		}

	}
}
