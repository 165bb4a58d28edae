/*
 * Its only payload is a camera UID, stored at construction and returned by CameraUID; tagged
 * XmlCommandID.MD_ResetDetection.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ResetDetection: XmlCommand
	{
		uint cameraUID;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}

		public MD_ResetDetection(uint cameraUID)
			:base(XmlCommandID.MD_ResetDetection)
		{
			this.cameraUID = cameraUID;
		}

	}
}
