/*
 * Answers with one alert's data and a list of CameraRecord2 entries in a command tagged
 * MC_ReplyQueueRecCam. The alert time enters as a DateTime, is kept inside a MessagingDateTime,
 * and is handed back as a DateTime through that object's DateTime member. Every other value is
 * stored and returned as given.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;
using System.Collections.Generic;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyQueueRecCam: XmlCommand
	{
		private uint managementUID;
		private long alertKey;
		private MessagingDateTime alertDateTime;
		private int  alertDeviceType;
		private uint alertDeviceUID;
        private int  alertType;
        private List<CameraRecord2> recCamList;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
		public long AlertKey
		{
			get
			{ return this.alertKey; }
		}

		[SoapIgnore]
		public DateTime AlertDateTime
		{
			get
			{ return this.alertDateTime.DateTime; }
		}

		[SoapIgnore]
		public int AlertDeviceType
		{
			get
			{ return this.alertDeviceType; }
		}

		[SoapIgnore]
		public uint AlertDeviceUID
		{
			get
			{ return this.alertDeviceUID; }
		}

		/// <summary>
		/// Unlike the other properties, AlertType and RecCamList carry no [SoapIgnore] attribute.
		/// </summary>
		public int AlertType
		{
			get
			{ return this.alertType; }
		}

		public List<CameraRecord2> RecCamList
		{
			get
			{ return this.recCamList; }
		}
		#endregion

		#region Constructor

		public MC_ReplyQueueRecCam(uint managementUID, long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int alertType, List<CameraRecord2> recCamList):
			base(XmlCommandID.MC_ReplyQueueRecCam)
		{
			this.managementUID = managementUID;
			this.alertKey = alertKey;
			// A new MessagingDateTime is always created here, so on an object built by this
			// constructor AlertDateTime never reads through a null field.
			this.alertDateTime = new MessagingDateTime(alertDateTime);
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.alertType = alertType;
			this.recCamList = recCamList;
		}

		#endregion
	}
}
