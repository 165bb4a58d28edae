/*
 * Carries a camera UID with the details of an alert: a long key, its time, the type and UID of the
 * alerting device, and the alert type. The constructor wraps the time in a MessagingDateTime, and
 * AlertDateTime unwraps it to a DateTime on each read. All other values are stored and returned as
 * given. Tagged XmlCommandID.MD_RequestCameraJpeg.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_RequestCameraJpeg : XmlCommand
	{
		uint cameraUID;
		long alertKey;
		MessagingDateTime alertDateTime;
		int alertDeviceType;
		/// <summary>
		/// alertDeviceUID and cameraUID are both uint, so swapping them in a call compiles without
		/// error.
		/// </summary>
		uint alertDeviceUID;
		int alertType;


		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public long AlertKey
		{
			get { return alertKey; }
		}
		
		[SoapIgnore]
		public DateTime AlertDateTime
		{
			get { return alertDateTime.DateTime; }
		}
		
		[SoapIgnore]
		public int AlertDeviceType
		{
			get { return alertDeviceType; }
		}
		
		[SoapIgnore]
		public uint AlertDeviceUID 
		{
			get { return alertDeviceUID; }
		}
		
		[SoapIgnore]
		public int AlertType 
		{
			get { return alertType; }
		}

		public MD_RequestCameraJpeg(uint cameraUID, long alertKey, DateTime alertDateTime, 
			int alertDeviceType, uint alertDeviceUID, int alertType)
			:base(XmlCommandID.MD_RequestCameraJpeg)
		{
			this.cameraUID = cameraUID;
			this.alertKey = alertKey;
			this.alertDateTime = new MessagingDateTime(alertDateTime);
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.alertType = alertType;
		}

	}
}
