/*
 * Its only payload is a camera UID, set once in the constructor and returned unchanged; tagged
 * XmlCommandID.MD_ReinitDetection.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ReinitDetection: XmlCommand
	{
		uint cameraUID;
		
		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}

		public MD_ReinitDetection(uint cameraUID)
			:base(XmlCommandID.MD_ReinitDetection)
		{
			this.cameraUID = cameraUID;
		}

	}
}
