/*
 * Reports a frame event from an opened archive back to a client: the camera and archive handle,
 * the event code, the recording file and picture indices, and the picture's timestamp. The
 * timestamp is held as a MessagingDateTime built in the constructor and turned back into a
 * DateTime on each read of PictureDateTime; every other value is stored and returned unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ArchivFrameEvent : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private uint archiveHandle;
		private int frameEvent;
		private uint recordingFileIndex;
		private uint recordingPicIndex;
		private MessagingDateTime pictureDateTime;
		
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
		public int FrameEvent
		{
			get { return frameEvent; }
		}
		
		[SoapIgnore]
		public uint RecordingFileIndex
		{
			get { return recordingFileIndex; }
		}
		
		[SoapIgnore]
		public uint RecordingPicIndex
		{
			get { return recordingPicIndex; }
		}
		
		[SoapIgnore]
		public DateTime PictureDateTime
		{
			get { return pictureDateTime.DateTime; }
		}
		public DM_ArchivFrameEvent(int clientIdent, uint cameraUID, uint archiveHandle, int frameEvent, uint recordingFileIndex, uint recordingPicIndex, DateTime pictureDateTime)
			: base(XmlCommandID.DM_ArchivFrameEvent)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.frameEvent = frameEvent;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingPicIndex = recordingPicIndex;
			// Wraps the incoming DateTime so the stored field is a MessagingDateTime;
			// PictureDateTime reads it back through that wrapper's DateTime member.
			this.pictureDateTime = new MessagingDateTime(pictureDateTime);
		}
	}
}
