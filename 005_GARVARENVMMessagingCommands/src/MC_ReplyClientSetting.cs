/*
 * Carries a client's setting text as an XmlCommand tagged MC_ReplyClientSetting, alongside IP
 * address, computer name and workstation ID strings. The setting text is held as the byte array
 * from Compression.StringToArray and turned back into a string by SettingXML on each read.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_ReplyClientSetting : XmlCommand
	{
		[System.Xml.Serialization.SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}

		private uint managementUID;

		[System.Xml.Serialization.SoapIgnore]
		public string IPAddress
		{
			get { return this.ipAddress; }
		}

		private string ipAddress;

		[System.Xml.Serialization.SoapIgnore]
		public string ComputerName
		{
			get { return this.computerName; }
		}

		private string computerName;

		[System.Xml.Serialization.SoapIgnore]
		public string WorkStationID
		{
			get { return this.workStationID; }
		}

		private string workStationID;

		[System.Xml.Serialization.SoapIgnore]
		public string SettingXML
		{
			get { return Compression.ArrayToString(this.settingXML); }
		}

		private byte[] settingXML;

		public MC_ReplyClientSetting
			(
			uint managementUID,
			string ipAddress,
			string computerName,
			string workStationID,
			string settingXML
			)
			: base(XmlCommandID.MC_ReplyClientSetting)
		{
			this.managementUID = managementUID;
			this.ipAddress = ipAddress;
			this.computerName = computerName;
			this.workStationID = workStationID;
			// Only the setting text is converted; the three identifying strings are kept exactly
			// as given.
			this.settingXML = Compression.StringToArray(settingXML);
		}
	}
}
