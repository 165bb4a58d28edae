/*
 * Returns a live JPEG picture from a camera to a client, together with the control ID and
 * instance, a flag for whether a resolution was specified, and the horizontal and vertical
 * resolution. The image bytes and all other values are set once by the constructor and read
 * through getters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyLiveJpegPicture : XmlCommand
	{
		private int clientIdent;
		private int controllID;
		private int controllInstance;
		private uint cameraUID;
		/// <summary>
		/// The two resolution fields are stored whatever this flag holds; the constructor does not
		/// tie them to it.
		/// </summary>
		private bool specifiedResolution;
		private int resolutionHorizontal;
		private int resolutionVertikal;
		private byte[] jpegImage;
		
		[SoapIgnore]
		public int ClientIdent
		{
			get { return clientIdent; }
		}
		
		[SoapIgnore]
		public int ControllID
		{
			get { return controllID; }
		}
		[SoapIgnore]
		public int ControllInstance
		{
			get { return controllInstance; }
		}
		
		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public bool SpecifiedResolution
		{
			get { return specifiedResolution; }
		}
		
		[SoapIgnore]
		public int ResolutionHorizontal
		{
			get { return resolutionHorizontal; }
		}
		
		[SoapIgnore]
		public int ResolutionVertikal
		{
			get { return resolutionVertikal; }
		}
		
		[SoapIgnore]
		public byte[] JPEGImage
		{
			get { return jpegImage; }
		}
		public DM_ReplyLiveJpegPicture(int clientIdent, int controllID, int controllInstance, uint cameraUID, bool specifiedResolution, int resolutionHorizontal, int resolutionVertikal, byte[] jpegImage)
			: base(XmlCommandID.DM_ReplyLiveJpegPicture)
		{
			this.clientIdent = clientIdent;
			this.controllID = controllID;
			this.controllInstance = controllInstance;
			this.cameraUID = cameraUID;
			this.specifiedResolution = specifiedResolution;
			this.resolutionHorizontal = resolutionHorizontal;
			this.resolutionVertikal = resolutionVertikal;
			// The byte array is kept by reference, not copied, so JPEGImage returns the caller's
			// own buffer.
			this.jpegImage = jpegImage;
		}
	}
}
