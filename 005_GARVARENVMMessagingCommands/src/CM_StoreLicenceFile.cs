/*
 * Packages licence text as an XmlCommand tagged CM_StoreLicenceFile. It takes the text as a string
 * but stores it as a byte array produced by Compression.StringToArray. Every read of LicenceFile
 * turns the bytes back into a string with Compression.ArrayToString.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Summary description for CM_StoreLicenceFile.
	/// </summary>
	[Serializable()]
	public class CM_StoreLicenceFile : XmlCommand
	{
		private uint managementUID= 0;
		private byte[] licenceFile= null;
		/// <summary>
		/// This is a plain int version number, stored as given.
		/// </summary>
		private int versionFile = 0;

		[SoapIgnore]
		public uint ManagementUID  
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public string LicenceFile  
		{
			get
			{
				return Compression.ArrayToString(this.licenceFile);
			}
		}

		[SoapIgnore]
		public int VersionFile  
		{
			get
			{
				return this.versionFile;
			}
		}

		public CM_StoreLicenceFile(uint managementUID, string licenceFile, int versionFile) : 
			base(XmlCommandID.CM_StoreLicenceFile)
		{
			this.managementUID  = managementUID;
			this.licenceFile  = Compression.StringToArray(licenceFile);
			this.versionFile  = versionFile;
		}
	}
}
