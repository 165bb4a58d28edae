/*
 * Carries a client setting as an XmlCommand tagged MC_StoreClientSetting. It has the same fields
 * and constructor as MC_ReplyClientSetting and MC_UpdateClientSetting. The setting text becomes a
 * byte array through Compression.StringToArray, and SettingXML converts it back with
 * Compression.ArrayToString on each read.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_StoreClientSetting : XmlCommand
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

		public MC_StoreClientSetting
			(
			uint managementUID,
			string ipAddress,
			string computerName,
			string workStationID,
			string settingXML
			)
			: base(XmlCommandID.MC_StoreClientSetting)
		{
			this.managementUID = managementUID;
			this.ipAddress = ipAddress;
			this.computerName = computerName;
			this.workStationID = workStationID;
			// Any exception from the conversion comes out of the constructor, so no half-built
			// message exists.
			this.settingXML = Compression.StringToArray(settingXML);
		}
	}
}
