/*
 * Its only payload is a camera UID, set once in the constructor and read through CameraUID; tagged
 * XmlCommandID.MD_UpdateProgramming.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_UpdateProgramming: XmlCommand
	{
		uint cameraUID;
		
		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		public MD_UpdateProgramming(uint cameraUID)
			:base(XmlCommandID.MD_UpdateProgramming)
		{
			this.cameraUID = cameraUID;
		}

	}
}
