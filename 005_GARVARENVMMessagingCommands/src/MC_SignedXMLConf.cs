/*
 * Carries an XML configuration string with controll identifiers, a version number and a management
 * UID in a command tagged MC_SignedXMLConf. Compression.StringToArray turns the string into a byte
 * array at construction. Compression.ArrayToString turns it back on each read of XMLConfig.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_SignedXMLConf: XmlCommand
	{
		private uint managementUID;
		private int  controllID;
		private int  controllInstance;
		/// <summary>
		/// Only the byte form is stored; the string itself is not kept.
		/// </summary>
		private byte[] xmlConfig;
		private int  versionConfig;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
		public int ControllID
		{
			get
			{ return this.controllID; }
		}

		[SoapIgnore]
		public int ControllInstance
		{
			get
			{ return this.controllInstance; }
		}

		[SoapIgnore]
		public string XMLConfig
		{
			get
			{ return Compression.ArrayToString(this.xmlConfig); }
		}

		[SoapIgnore]
		public int VersionConfig
		{
			get
			{ return this.versionConfig; }
		}
		#endregion

		#region Constructor

        public MC_SignedXMLConf(uint managementUID, int controllID, int controllInstance, string xmlConfig, int versionConfig) :
            base(XmlCommandID.MC_SignedXMLConf)
		{
			this.managementUID = managementUID;
			this.controllID = controllID;
			this.controllInstance = controllInstance;
			this.xmlConfig = Compression.StringToArray(xmlConfig);
			this.versionConfig = versionConfig;
		}

		#endregion
	}
}
