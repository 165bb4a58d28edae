/*
 * Carries an XML configuration text, an integer configuration version and a device server UID. The
 * constructor turns the text into a byte array with Compression.StringToArray, and each XMLConfig
 * read rebuilds the string with Compression.ArrayToString. The other two values are stored as
 * given. Tagged XmlCommandID.MD_XMLConfiguration.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_XMLConfiguration : XmlCommand
	{
		byte[] xmlConfig;
		int versionConfig;
		uint deviceServerUID;

		[SoapIgnore]
		public string XMLConfig 
		{
			get {	return Compression.ArrayToString(xmlConfig);}
		}

		[SoapIgnore]
		public int VersionConfig 
		{
			get { return versionConfig; }
		}	

		[SoapIgnore]
		public uint DeviceServerUID 
		{
			get { return deviceServerUID; }
		}

		public MD_XMLConfiguration(string xmlConfig, int versionConfig, uint deviceServerUID)
			:base(XmlCommandID.MD_XMLConfiguration)
		{
			this.xmlConfig = Compression.StringToArray(xmlConfig);
			this.versionConfig = versionConfig;
			this.deviceServerUID = deviceServerUID;
		}

	}
}
