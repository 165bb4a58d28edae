using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Mit dem MC_ForegroundAlert wird vom Management an die angemeldeten Clients zur Darstellung auf dem PC gesendet.
	/// </summary>
	[Serializable()]
	public class MC_ForegroundAlert : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel des Foreground Alerts
        /// </summary>
        private long alertKey;
        /// <summary>
        /// das Datum und die Uhrzeit wann der Alert aufgetreten ist
        /// </summary>
        private MessagingDateTime alertDateTime;
        /// <summary>
        /// der Alert-Gerätetyp
        /// </summary>
        private int alertDeviceType;
        /// <summary>
        /// der eindeutige Schlüssel des Gerätes, von dem der Alert kommt
        /// </summary>
        private uint alertDeviceUID;
        /// <summary>
        /// das Funktionsmodul des Alarms
        /// </summary>
        private int cameraFunctionModule;
        /// <summary>
        /// der Alert-Typ
        /// </summary>
        private int alertType;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel des Foreground Alerts
        /// </summary>
        [SoapIgnore()]
        public long AlertKey => alertKey;

        /// <summary>
        /// das Datum und die Uhrzeit wann der Alert aufgetreten ist
        /// </summary>
        [SoapIgnore()]
        public DateTime AlertDateTime => alertDateTime.DateTime;

        /// <summary>
        /// der Alert-Gerätetyp
        /// </summary>
        [SoapIgnore()]
        public int AlertDeviceType => alertDeviceType;

        /// <summary>
        /// der eindeutige Schlüssel des Gerätes, von dem der Alert kommt
        /// </summary>
        [SoapIgnore()]
        public uint AlertDeviceUID => alertDeviceUID;

        /// <summary>
        /// der Alert-Typ
        /// </summary>
        [SoapIgnore()]
        public int AlertType => alertType;

        /// <summary>
        /// das Funktionsmodul des Alarms
        /// </summary>
        [SoapIgnore()]
        public int CameraFunctionModule => cameraFunctionModule;

        /// <summary>
        /// Konstruktor MC_ForegroundAlert
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="alertKey">der eindeutige Schlüssel des Foreground Alerts</param>
        /// <param name="alertDateTime">das Datum und die Uhrzeit wann der Alert aufgetreten ist</param>
        /// <param name="alertDeviceType">der Alert-Gerätetyp</param>
        /// <param name="alertDeviceUID">der eindeutige Schlüssel des Gerätes, von dem der Alert kommt</param>
        /// <param name="cameraFunctionModule">das Funktionsmodul des Alarms</param>
        /// <param name="alertType">der Alert-Typ</param>
        public MC_ForegroundAlert(uint managementUID, long alertKey, DateTime alertDateTime, 
			int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType)
			: base(XmlCommandID.MC_ForegroundAlert)
		{
			// The alert key is a long, while the device UIDs are uint, so alert keys are a
			// separate, wider range of identifiers.
			this.managementUID = managementUID;
            this.alertKey = alertKey;
            // The DateTime is wrapped in MessagingDateTime for transport. AlertDateTime unwraps it
            // again through its .DateTime property, so callers never see the wrapper.
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
			// Device type and device UID are taken together to identify the source of the alert.
			// Neither is checked against the other here.
			this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
		}
	}
}
