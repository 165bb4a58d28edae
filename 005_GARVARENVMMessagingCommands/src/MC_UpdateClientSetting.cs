/*
 * Carries a client setting as an XmlCommand tagged MC_UpdateClientSetting, with the same payload
 * as MC_StoreClientSetting and MC_ReplyClientSetting. The IP address, computer name and
 * workstation ID are kept as given. The setting text is kept only as the byte array from
 * Compression.StringToArray, and SettingXML converts it back on every read.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_UpdateClientSetting : XmlCommand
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

		public MC_UpdateClientSetting
			(
			uint managementUID,
			string ipAddress,
			string computerName,
			string workStationID,
			string settingXML
			)
			: base(XmlCommandID.MC_UpdateClientSetting)
		{
			this.managementUID = managementUID;
			this.ipAddress = ipAddress;
			this.computerName = computerName;
			this.workStationID = workStationID;
			// The conversion runs once, at construction; each read of SettingXML then runs the
			// reverse conversion.
			this.settingXML = Compression.StringToArray(settingXML);
		}
	}
}
