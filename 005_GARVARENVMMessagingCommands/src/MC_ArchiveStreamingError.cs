/*
 * Reports an archive streaming error for one camera as an XmlCommand tagged
 * MC_ArchiveStreamingError. It carries an archive handle, a token string, an integer error value
 * and an overload flag, all fixed at construction and exposed read-only.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_ArchiveStreamingError : XmlCommand
	{
		[System.Xml.Serialization.SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}

		private uint managementUID;

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get { return this.cameraUID; }
		}

		private uint cameraUID;

		[System.Xml.Serialization.SoapIgnore]
		public int ArchiveHandle
		{
			get { return this.archiveHandle; }
		}

		private int archiveHandle;

		[System.Xml.Serialization.SoapIgnore]
		public string Token
		{
			get { return this.token; }
		}

		/// <summary>
		/// Kept as passed; null or empty tokens are accepted and nothing here checks them.
		/// </summary>
		private string token;

		[System.Xml.Serialization.SoapIgnore]
		public int ArchiveError
		{
			get { return this.archiveError; }
		}

		private int archiveError;

		[System.Xml.Serialization.SoapIgnore]
		public bool Overload
		{
			get { return this.overload; }
		}

		private bool overload;

		/// <summary>
		/// Each argument is assigned to its field one to one, with no validation or conversion.
		/// </summary>
		public MC_ArchiveStreamingError
			(
			uint managementUID,
			uint cameraUID,
			int archiveHandle,
			string token,
			int archiveError,
			bool overload
			)
			: base(XmlCommandID.MC_ArchiveStreamingError)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.token = token;
			this.archiveError = archiveError;
			this.overload = overload;
		}
	}
}
