/*
 * Returns one recorded picture of a camera to a client: the recording type, file timestamp, file
 * and picture indices, a flag named jpegUsed, the JPEG bytes and an SVG overlay string. The
 * timestamp is wrapped in a MessagingDateTime at construction and unwrapped on read, while the
 * image array and the overlay string are kept by reference.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyRecordingJpeg : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private int recType;
		private MessagingDateTime fileDateTime;
		private uint recordingFileIndex;
		private uint recordingPicIndex;
		/// <summary>
		/// Stored alongside jpegImage with no check that the two agree; the constructor accepts a
		/// null or empty image whatever this flag says.
		/// </summary>
		private bool jpegUsed;
		private byte[] jpegImage;
		/// <summary>
		/// The overlay is stored as passed, and null is accepted.
		/// </summary>
		private string svgOverlay;
		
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
		public int RecType
		{
			get { return recType; }
		}
		
		[SoapIgnore]
		public DateTime FileDateTime
		{
			get { return fileDateTime.DateTime; }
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
		public bool JPEGUsed
		{
			get { return jpegUsed; }
		}
		
		[SoapIgnore]
		public byte[] JPEGImage
		{
			get { return jpegImage; }
		}

		[SoapIgnore]
		public string SVGOverlay
		{
			get { return svgOverlay; }
		}

		public DM_ReplyRecordingJpeg(int clientIdent, uint cameraUID, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex, bool jpegUsed, byte[] jpegImage, string svgOverlay)
			: base(XmlCommandID.DM_ReplyRecordingJpeg)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.fileDateTime = new MessagingDateTime(fileDateTime);
			this.recordingFileIndex = recordingFileIndex;
			this.recordingPicIndex = recordingPicIndex;
			this.jpegUsed = jpegUsed;
			this.jpegImage = jpegImage;
			this.svgOverlay = svgOverlay;
		}
	}
}
