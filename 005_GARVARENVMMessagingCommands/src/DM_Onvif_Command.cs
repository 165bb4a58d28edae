/*
 * Bundles ONVIF data for one camera into a DM_Onvif_Command. It holds client and control
 * identifiers, service and command codes, the camera IP, an error code with its message, and a raw
 * byte payload.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_Onvif_Command : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private int controllID;
		private int controllInstance;
		private int onvifService;
		private int onvifCommand;
		private string onvifCameraIP;
		private int onvifError;
		private string onvifErrorMessage;
		/// <summary>
		/// The payload array is stored and returned as the same reference, so code that changes the
		/// returned array also changes the command's contents.
		/// </summary>
		private byte[] onvifObject;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public int ControllID { get { return controllID; } }
		[SoapIgnore]
		public int ControllInstance { get { return controllInstance; } }
		[SoapIgnore]
		public int OnvifService { get { return onvifService; } }
		[SoapIgnore]
		public int OnvifCommand { get { return onvifCommand; } }
		[SoapIgnore]
		public string OnvifCameraIP { get { return onvifCameraIP; } }
		[SoapIgnore]
		public int OnvifError { get { return onvifError; } }
		[SoapIgnore]
		public string OnvifErrorMessage { get { return onvifErrorMessage; } }
		[SoapIgnore]
		public byte[] OnvifObject { get { return onvifObject; } }

		/// <summary>
		/// Every argument is stored as given, with no validation. Null strings or a null payload
		/// stay null, and the integer codes are not checked against any range.
		/// </summary>
		public DM_Onvif_Command(int clientIdent, uint cameraUID, int controllID, int controllInstance, int onvifService, int onvifCommand, string onvifCameraIP, int onvifError, string onvifErrorMessage, byte[] onvifObject)
			: base(XmlCommandID.DM_Onvif_Command)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.controllID = controllID;
			this.controllInstance = controllInstance;
			this.onvifService = onvifService;
			this.onvifCommand = onvifCommand;
			this.onvifCameraIP = onvifCameraIP;
			this.onvifError = onvifError;
			this.onvifErrorMessage = onvifErrorMessage;
			this.onvifObject = onvifObject;
		}
	}
}
