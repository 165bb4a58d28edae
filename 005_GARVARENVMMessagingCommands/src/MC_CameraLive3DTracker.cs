using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_CameraLive3DTracker wird, wenn im Monitor eine CameraLive3DTracker-Funktion aktiv ist, 
	/// vom Management an den Client geschickt.
	/// </summary>
	[Serializable()]
	public class MC_CameraLive3DTracker : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// der eindeutige Schlüssel der Alertkamera
        /// </summary>
        private uint alertCameraUID;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        [SoapIgnore()]
        public uint CameraUID => cameraUID;

        /// <summary>
        /// der eindeutige Schlüssel der Alertkamera
        /// </summary>
        [SoapIgnore()]
        public uint AlertCameraUID => alertCameraUID;

        /// <summary>
        /// Konstruktor MC_CameraLive3DTracker
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="cameraUID">der eindeutige Schlüssel der Kamera</param>
        /// <param name="alertCameraUID">der eindeutige Schlüssel der Alertkamera</param>
        public MC_CameraLive3DTracker(uint managementUID, uint cameraUID, uint alertCameraUID)
			: base(XmlCommandID.MC_CameraLive3DTracker)
		{
			// The camera UID is the camera shown in the monitor, and the alert camera UID is the
			// camera whose alert drives the tracker.
			this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.alertCameraUID = alertCameraUID;
		}
	}
}
