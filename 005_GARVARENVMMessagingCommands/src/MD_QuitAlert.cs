/*
 * Pairs a camera UID with an integer alert type, both stored as given and read back through
 * getters; tagged XmlCommandID.MD_QuitAlert.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_QuitAlert : XmlCommand
	{
		uint cameraUID;
		int alertType;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int AlertType 
		{
			get { return alertType; }
		}
		
		public MD_QuitAlert(uint cameraUID, int alertType)
			:base(XmlCommandID.MD_QuitAlert)
		{
			this.cameraUID = cameraUID;
			this.alertType = alertType;
		}

	}
}
