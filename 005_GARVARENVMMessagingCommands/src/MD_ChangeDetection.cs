/*
 * Pairs a camera UID with an integer detection mode. Both are stored as given, with no range
 * check, and returned unchanged by getters. Tagged XmlCommandID.MD_ChangeDetection.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ChangeDetection: XmlCommand
	{
		uint cameraUID;
		int detectionMode;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int DetectionMode 
		{
			get { return detectionMode; }
		}

		public MD_ChangeDetection(uint cameraUID, int detectionMode)
			:base(XmlCommandID.MD_ChangeDetection)
		{
			this.cameraUID = cameraUID;
			this.detectionMode = detectionMode;
		}

	}
}
