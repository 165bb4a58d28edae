/*
 * Packages configuration text as an XmlCommand tagged CM_StoreXMLConfiguration. The text is stored
 * as a byte array from Compression.StringToArray, alongside a management UID and a version number.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_StoreXMLConfiguration.
	/// </summary>
	[Serializable()]
	public class CM_StoreXMLConfiguration : XmlCommand
	{
		private uint managementUID = 0;
		private byte[] xmlConfig = null;
		private int versionConfig = 0;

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
				// Reconverts the stored bytes with Compression.ArrayToString on every call, so
				// repeated reads repeat the conversion.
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

		public CM_StoreXMLConfiguration(uint managementUID, string xmlConfig, int versionConfig) : 
			base(XmlCommandID.CM_StoreXMLConfiguration)
		{
			this.managementUID = managementUID;
			this.xmlConfig = Compression.StringToArray(xmlConfig);
			this.versionConfig = versionConfig;
		}
	}
}
