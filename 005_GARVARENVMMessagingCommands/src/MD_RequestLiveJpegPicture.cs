/*
 * Carries a client identifier, the controllID and controllInstance values, a camera UID, a
 * specifiedResolution flag and horizontal and vertical resolution integers. The class stores all
 * three resolution values independently. It never checks or clears the two sizes when the flag is
 * false, so they arrive exactly as passed. Tagged XmlCommandID.MD_RequestLiveJpegPicture.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_RequestLiveJpegPicture : XmlCommand
	{
		int clientIdent;
		int controllID;
		int controllInstance;
		uint cameraUID;
		bool specifiedResolution;
		int resolutionHorizontal;
		int resolutionVertikal;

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

		/// <summary>
		/// Here cameraUID is the fourth parameter, after clientIdent, controllID and
		/// controllInstance. Those three and the two sizes are int, so misordered calls still
		/// compile.
		/// </summary>
		public MD_RequestLiveJpegPicture(int clientIdent, int controllID, int controllInstance, uint cameraUID,
			bool specifiedResolution,  int resolutionHorizontal, int resolutionVertikal)
			:base(XmlCommandID.MD_RequestLiveJpegPicture)
		{
			this.clientIdent = clientIdent;
			this.controllID = controllID;
			this.controllInstance = controllInstance;
			this.cameraUID = cameraUID;
			this.specifiedResolution = specifiedResolution;
			this.resolutionHorizontal = resolutionHorizontal;
			this.resolutionVertikal = resolutionVertikal;
		}

	}
}
