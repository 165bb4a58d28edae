/*
 * Carries the end of an alert as an XmlCommand tagged MC_QuitAlert. It holds the same alert fields
 * as MC_AquireAlert and MC_ReturnAlert, in the same order, plus an integer quit cause placed just
 * before the two name strings. Values are set once in the constructor. The alert time is stored as
 * a MessagingDateTime and unwrapped on each read.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_QuitAlert : XmlCommand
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
		public int AlertQuitCause
		{
			get { return this.alertQuitCause; }
		}

		/// <summary>
		/// A raw integer with no range check; its meaning is left to the code that builds and reads
		/// the message.
		/// </summary>
		private int alertQuitCause;
		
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
		/// alertQuitCause sits between alertType and managementName. Code adapted from the acquire
		/// or return constructors must insert it there. Because alertType and alertQuitCause are
		/// both int, a misplaced value still compiles.
		/// </summary>
		public MC_QuitAlert
			(
			uint managementUID,
			long alertKey,
			DateTime alertDateTime,
			int alertDeviceType,
			uint alertDeviceUID,
			int cameraFunctionModule,
			int alertType,
			int alertQuitCause,
            string managementName,
            string userName
			)
			: base(XmlCommandID.MC_QuitAlert)
		{
			this.managementUID = managementUID;
			this.alertKey = alertKey;
			// Only the date is wrapped; the other nine arguments are stored as given.
			this.alertDateTime = new MessagingDateTime(alertDateTime);
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.alertType = alertType;
			this.alertQuitCause = alertQuitCause;
            this.managementName = managementName;
            this.userName = userName;
        }
    }
}
