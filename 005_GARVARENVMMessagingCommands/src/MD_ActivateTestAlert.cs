/*
 * Carries only a camera UID, set once in the constructor with no setter to change it; tagged
 * XmlCommandID.MD_ActivateTestAlert.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ActivateTestAlert : XmlCommand
	{
		uint cameraUID;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}

		public MD_ActivateTestAlert(uint cameraUID)
			:base(XmlCommandID.MD_ActivateTestAlert)
		{
			this.cameraUID = cameraUID;
		}

	}
}
