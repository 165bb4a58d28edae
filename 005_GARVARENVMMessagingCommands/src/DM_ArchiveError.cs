/*
 * Tells a client that an archive operation failed, naming the client, camera, archive handle and
 * an integer error code, all set once by the constructor and read through getters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ArchiveError : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint archiveHandle;
		/// <summary>
		/// The error code is passed through as a plain int; nothing in this class maps or checks
		/// it.
		/// </summary>
		private int archiveError;
		
		[SoapIgnore]
		public int ClientIdent
		{
			get { return clientIdent; }
		}
		
		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public uint ArchiveHandle
		{
			get { return archiveHandle; }
		}
		
		[SoapIgnore]
		public int ArchiveError
		{
			get { return archiveError; }
		}
		
		public DM_ArchiveError(int clientIdent, uint cameraUID, uint archiveHandle, int archiveError)
			: base(XmlCommandID.DM_ArchiveError)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.archiveError = archiveError;
		}
	}
}
