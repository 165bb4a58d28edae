/*
 * Carries an alert as an XmlCommand tagged MC_ReturnAlert. It takes the same nine constructor
 * parameters, in the same order, as MC_AquireAlert, and only the command ID given to the base
 * tells the two apart. Values are fixed at construction and read back through properties, with the
 * alert time unwrapped from its MessagingDateTime.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_ReturnAlert : XmlCommand
	{
		[System.Xml.Serialization.SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}

		private uint managementUID;

		[System.Xml.Serialization.SoapIgnore]
		public long AlertKey
		{
			get { return this.alertKey; }
		}

		private long alertKey;

		[System.Xml.Serialization.SoapIgnore]
		public DateTime AlertDateTime
		{
			get { return this.alertDateTime.DateTime; }
		}

		private MessagingDateTime alertDateTime;

		[System.Xml.Serialization.SoapIgnore]
		public int AlertDeviceType
		{
			get { return this.alertDeviceType; }
		}

		private int alertDeviceType;

		[System.Xml.Serialization.SoapIgnore]
		public uint AlertDeviceUID
		{
			get { return this.alertDeviceUID; }
		}

		private uint alertDeviceUID;

		[System.Xml.Serialization.SoapIgnore]
		public int CameraFunctionModule
		{
			get { return this.cameraFunctionModule; }
		}

		private int cameraFunctionModule;

		[System.Xml.Serialization.SoapIgnore]
		public int AlertType
		{
			get { return this.alertType; }
		}

		private int alertType;
		
		[System.Xml.Serialization.SoapIgnore]
		public string ManagementName
		{
			get { return this.managementName; }
		}

		private string managementName;

		[System.Xml.Serialization.SoapIgnore]
		public string UserName
		{
			get { return this.userName; }
		}

		private string userName;

		public MC_ReturnAlert
			(
			uint managementUID,
			long alertKey,
			DateTime alertDateTime,
			int alertDeviceType,
			uint alertDeviceUID,
			int cameraFunctionModule,
			int alertType,
            string managementName,
            string userName
			)
			: base(XmlCommandID.MC_ReturnAlert)
		{
			// The argument list matches MC_AquireAlert exactly, so switching which of the two
			// messages is built means changing only the class name; the payload stays the same.
			this.managementUID = managementUID;
			this.alertKey = alertKey;
			// The only converted value; the other eight are copied straight into fields.
			this.alertDateTime = new MessagingDateTime(alertDateTime);
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.alertType = alertType;
            this.managementName = managementName;
            this.userName = userName;
		}
	}
}
