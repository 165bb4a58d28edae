/*
 * Confirms to a client that an archive was opened for a camera, returning the archive handle along
 * with a video type code and the video width and height. The constructor tags the command as
 * DM_ArchiveOpened and stores each value as given; the class offers no setters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ArchiveOpened : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint archiveHandle;
		/// <summary>
		/// The video type travels as a plain int code, while width and height are unsigned, so
		/// negative sizes cannot be represented.
		/// </summary>
		private int videoType;
		private uint videoWidth;
		private uint videoHeight;
		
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
		public int VideoType
		{
			get { return videoType; }
		}
		
		[SoapIgnore]
		public uint VideoWidth
		{
			get { return videoWidth; }
		}
		
		[SoapIgnore]
		public uint VideoHeight
		{
			get { return videoHeight; }
		}
		public DM_ArchiveOpened(int clientIdent, uint cameraUID, uint archiveHandle, int videoType, uint videoWidth, uint videoHeight)
			: base(XmlCommandID.DM_ArchiveOpened)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.videoType = videoType;
			this.videoWidth = videoWidth;
			this.videoHeight = videoHeight;
		}
	}
}
