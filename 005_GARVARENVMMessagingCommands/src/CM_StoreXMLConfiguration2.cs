/*
 * Packages configuration text as an XmlCommand tagged CM_StoreXMLConfiguration2. It extends the
 * CM_StoreXMLConfiguration payload with a control instance and a forced flag. The constructor
 * converts the text to bytes with Compression.StringToArray, and the XMLConfig getter converts it
 * back with Compression.ArrayToString.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_StoreXMLConfiguration2.
	/// </summary>
	[Serializable()]
	public class CM_StoreXMLConfiguration2 : XmlCommand
	{
		private uint managementUID = 0;
		private byte[] xmlConfig = null;
		private int versionConfig = 0;
		private int controllInstance = 0;
		/// <summary>
		/// The flag is false unless the caller passes true. This class only carries the flag and
		/// never reads it.
		/// </summary>
		private bool forcedConfig = false;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public string XMLConfig
		{
			get
			{
				return Compression.ArrayToString(this.xmlConfig);
			}
		}

		[SoapIgnore]
		public int VersionConfig
		{
			get
			{
				return this.versionConfig;
			}
		}

		[SoapIgnore]
		public int ControllInstance
		{
			get
			{
				return this.controllInstance;
			}
		}

		[SoapIgnore]
		public bool ForcedConfig
		{
			get
			{
				return this.forcedConfig;
			}
		}

		public CM_StoreXMLConfiguration2(uint managementUID, string xmlConfig, int versionConfig, int controllInstance, bool forcedConfig) : 
			base(XmlCommandID.CM_StoreXMLConfiguration2)
		{
			this.managementUID = managementUID;
			this.xmlConfig = Compression.StringToArray(xmlConfig);
			this.versionConfig = versionConfig;
			this.controllInstance = controllInstance;
			this.forcedConfig = forcedConfig;
		}
	}
}
