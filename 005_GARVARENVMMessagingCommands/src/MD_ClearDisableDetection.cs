/*
 * Carries only a camera UID, set once in the constructor and read through CameraUID; tagged
 * XmlCommandID.MD_ClearDisableDetection.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ClearDisableDetection: XmlCommand
	{
		uint cameraUID;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}

		public MD_ClearDisableDetection(uint cameraUID)
			:base(XmlCommandID.MD_ClearDisableDetection)
		{
			this.cameraUID = cameraUID;
		}

	}
}
