/*
 * Carries an alert as an XmlCommand tagged MC_AquireAlert. The constructor copies nine values into
 * private fields, and read-only properties hand them back, so an instance does not change after it
 * is built. The alert time is kept wrapped in a MessagingDateTime and unwrapped again on each
 * read.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// With [Serializable], binary runtime serialization stores the private fields. SOAP-encoded
    /// XML serialization skips the read-only properties marked SoapIgnore.
    /// </summary>
    [Serializable]
	public class MC_AquireAlert : XmlCommand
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

		/// <summary>
		/// Holds the alert time in the messaging wrapper; AlertDateTime returns the wrapper's
		/// DateTime member, not the wrapper itself.
		/// </summary>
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

		/// <summary>
		/// The base constructor runs first and tags the command with XmlCommandID.MC_AquireAlert.
		/// The fields are filled afterwards. The two strings are stored exactly as given, null
		/// included.
		/// </summary>
		public MC_AquireAlert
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
			: base(XmlCommandID.MC_AquireAlert)
		{
			this.managementUID = managementUID;
			this.alertKey = alertKey;
			// The incoming DateTime is wrapped once here, so every later read of AlertDateTime
			// goes through this same stored wrapper.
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
