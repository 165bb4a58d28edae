/*
 * Carries a video devices file as a string, a file version and a control instance number in a
 * serializable message tagged XmlCommandID.MC_ReplyVideoDevicesFile. The constructor converts the
 * string with Compression.StringToArray, and the VideoDevicesFile getter converts it back with
 * Compression.ArrayToString.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyVideoDevicesFile : XmlCommand
	{
		uint				managementUID;
		byte[]				videoDevicesFile;
		int					versionFile;
		int					controllInstance;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		/// <summary>
		/// Each read performs the conversion again; store the result if you need it more than once.
		/// </summary>
		[SoapIgnore]
		public string VideoDevicesFile		{ get { return Compression.ArrayToString(videoDevicesFile);	} }
		[SoapIgnore]
		public int VersionFile				{ get { return versionFile; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; } }
		#endregion
		
		public MC_ReplyVideoDevicesFile(uint managementUID, string videoDevicesFile, int versionFile, int controllInstance) :
			base(XmlCommandID.MC_ReplyVideoDevicesFile )
		{
			this.managementUID				= managementUID;
			this.videoDevicesFile			= Compression.StringToArray(videoDevicesFile);
			this.versionFile				= versionFile;
			this.controllInstance			= controllInstance;			
		}

	}
}
