/*
 * Carries a licence file as a string, a file version and a control instance number in a
 * serializable message tagged XmlCommandID.MC_ReplyLicenceFile. The text is turned into bytes by
 * Compression.StringToArray when the message is built, and that byte array is all the message
 * keeps.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyLicenceFile : XmlCommand
	{
		uint				managementUID;
		byte[]				licenceFile;
		int					versionFile;
		int					controllInstance;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		/// <summary>
		/// Recreates the string from the stored bytes through Compression.ArrayToString on every
		/// read.
		/// </summary>
		[SoapIgnore]
		public string LicenceFile			{ get { return Compression.ArrayToString(licenceFile);	} }
		[SoapIgnore]
		public int VersionFile				{ get { return versionFile; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; } }
		#endregion
		
		public MC_ReplyLicenceFile(uint managementUID, string licenceFile, int versionFile, int controllInstance) :
			base(XmlCommandID.MC_ReplyLicenceFile )
		{
			this.managementUID				= managementUID;
			this.licenceFile				= Compression.StringToArray(licenceFile);
			this.versionFile				= versionFile;
			this.controllInstance			= controllInstance;			
		}

	}
}
