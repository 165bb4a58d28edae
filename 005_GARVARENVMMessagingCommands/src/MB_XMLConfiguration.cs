/*
 * Defines MB_XMLConfiguration, an XmlCommand that keeps XML configuration text as the byte array
 * from Compression.StringToArray, along with a config version and a device-server UID. XMLConfig
 * rebuilds the string with Compression.ArrayToString on each read. Apart from its XmlCommandID, it
 * matches MP_XMLConfiguration.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
   #region MBXMLConfiguration
		[Serializable]
		public class MB_XMLConfiguration: XmlCommand
		{
			private byte[] xmlConfig;
			[SoapIgnore]
			public string XMLConfig
			{
				get
				{
					return Compression.ArrayToString(xmlConfig);
				}
			}

			private int versionConfig;
			[SoapIgnore]
			public int VersionConfig
			{
				get
				{
					return versionConfig;
				}
			}

			private uint deviceServerUID;
			[SoapIgnore]
			public uint DeviceServerUID
			{
				get
				{
					return deviceServerUID;
				}
			}

			public MB_XMLConfiguration(string xmlConfig, int versionConfig, uint deviceServerUID):base(XmlCommandID.MB_XMLConfiguration)
			{
				this.xmlConfig = Compression.StringToArray(xmlConfig);
				this.versionConfig = versionConfig;
				this.deviceServerUID = deviceServerUID;
			}
		}
	#endregion
}
