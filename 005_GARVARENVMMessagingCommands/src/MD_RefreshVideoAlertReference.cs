/*
 * Its only payload is a camera UID, set at construction and read through CameraUID; tagged
 * XmlCommandID.MD_RefreshVideoAlertReference.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_RefreshVideoAlertReference: XmlCommand
	{
		uint cameraUID;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}

		public MD_RefreshVideoAlertReference(uint cameraUID)
			:base(XmlCommandID.MD_RefreshVideoAlertReference)
		{
			this.cameraUID = cameraUID;
		}

	}
}
