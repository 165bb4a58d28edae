using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_Onvif_Command wird zum DeviceServer gesendet um einen ONVIF-Befehl an die Kamera auszulösen.
	/// </summary>
	[Serializable()]
	public class MC_Onvif_Command : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel des Device-Servers
        /// </summary>
        private uint deviceServerUID;
        /// <summary>
        /// der eindeutige Schlüssel der durch den Command zu ändernden Kamera
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// die eindeutige Schlüsselnummer der Controll "MC_ABSTRACT_ID=400"
        /// </summary>
        private int controllID;
        /// <summary>
        /// die Control-Instanz
        /// </summary>
        private int controllInstance;
        /// <summary>
        /// der auszuführende ONVIF-Service
        /// </summary>
        private int onvifService;
        /// <summary>
        /// der auszuführende ONVIF-Befehl
        /// </summary>
        private int onvifCommand;
        /// <summary>
        /// die IP-Adresse der Kamera
        /// </summary>
        private string onvifCameraIP;
        /// <summary>
        /// ggf. aufgetretener ONVIF-Error
        /// </summary>
        private int onvifError;
        /// <summary>
        /// ggf. zu übergebene ONVIF-Error
        /// </summary>
        private string onvifErrorMessage;
        /// <summary>
        /// der serialiserte ONVIF-Command
        /// </summary>
        private byte[] onvifObject;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel des Device-Servers
        /// </summary>
        [SoapIgnore()]
        public uint DeviceServerUID => deviceServerUID;

        /// <summary>
        /// der eindeutige Schlüssel der durch den Command zu ändernden Kamera
        /// </summary>
        [SoapIgnore()]
        public uint CameraUID => cameraUID;

        /// <summary>
        /// die eindeutige Schlüsselnummer der Controll "MC_ABSTRACT_ID=400"
        /// </summary>
        [SoapIgnore()]
        public int ControllID => controllID;

        /// <summary>
        /// die Control-Instanz
        /// </summary>
        [SoapIgnore()]
        public int ControllInstance => controllInstance;

        /// <summary>
        /// der auszuführende ONVIF-Service
        /// </summary>
        [SoapIgnore()]
        public int OnvifService => onvifService;

        /// <summary>
        /// der auszuführende ONVIF-Befehl
        /// </summary>
        [SoapIgnore()]
        public int OnvifCommand => onvifCommand;

        /// <summary>
        /// die IP-Adresse der Kamera
        /// </summary>
        [SoapIgnore()]
        public string OnvifCameraIP => onvifCameraIP;

        /// <summary>
        /// ggf. aufgetretener ONVIF-Error
        /// </summary>
        [SoapIgnore()]
        public int OnvifError => onvifError;

        /// <summary>
        /// ggf. zu übergebene ONVIF-Error
        /// </summary>
        [SoapIgnore()]
        public string OnvifErrorMessage => onvifErrorMessage;

        /// <summary>
        /// der serialiserte ONVIF-Command
        /// </summary>
        [SoapIgnore()]
        public byte[] OnvifObject => onvifObject;

        /// <summary>
        /// Konstruktor MC_Onvif_Command
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="deviceServerUID">der eindeutige Schlüssel des Device-Servers</param>
        /// <param name="cameraUID">der eindeutige Schlüssel der durch den Command zu ändernden Kamera</param>
        /// <param name="controllID">die eindeutige Schlüsselnummer der Controll "MC_ABSTRACT_ID=400"</param>
        /// <param name="controllInstance">die Control-Instanz</param>
        /// <param name="onvifService">der auszuführende ONVIF-Service</param>
        /// <param name="onvifCommand">der auszuführende ONVIF-Befehl</param>
        /// <param name="onvifCameraIP">die IP-Adresse der Kamera</param>
        /// <param name="onvifError">ggf. aufgetretener ONVIF-Error</param>
        /// <param name="onvifErrorMessage">ggf. zu übergebene ONVIF-Error</param>
        /// <param name="onvifObject">der serialiserte ONVIF-Command</param>
        public MC_Onvif_Command(uint managementUID, uint deviceServerUID, uint cameraUID, int controllID, int controllInstance,
            int onvifService, int onvifCommand, string onvifCameraIP, int onvifError, string onvifErrorMessage, byte[] onvifObject)
			: base(XmlCommandID.MC_Onvif_Command)
		{
			// The base constructor has already stamped the XmlCommandID, so this message is
			// identified by type before any field is set. No argument is checked here: a null
			// camera IP, error message or ONVIF object is stored as given and reaches the receiver
			// that way.
			this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;

            // The control ID and control instance are carried unchanged so that the reply can be
            // routed back to the control that issued the request.
            this.controllID = controllID;
            this.controllInstance = controllInstance;

            // Service and command are plain ints, so any value is accepted here; their meaning is
            // decided by the receiver.
            this.onvifService = onvifService;
            this.onvifCommand = onvifCommand;
            this.onvifCameraIP = onvifCameraIP;
            this.onvifError = onvifError;
            this.onvifErrorMessage = onvifErrorMessage;
            // The byte array is stored by reference and the getter hands out that same array, so a
            // change made by the caller after construction is visible in the message.
            this.onvifObject = onvifObject;
		}
	}
}
