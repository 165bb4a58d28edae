using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_CamArchivMon wird als Reply zu den MC_ArchivSearch gesendet.
	/// Im MC_CamArchivMon werden alle an den Windows-Monitor gesendeten Parameter und Daten angegeben.
	/// </summary>
	[Serializable()]
	public class MC_CamArchivMon : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// die eindeutige Verbindungsnummer des Clients
        /// </summary>
        private int requestClientIdent;
        /// <summary>
        /// der eindeutige Schlüssel des Monitors
        /// </summary>
        private uint monitorUID;
        /// <summary>
        /// der Archive Displaytyp
        /// </summary>
        private int archivDisplayType;
        /// <summary>
        /// alle Informationen zur Anzeige der Kamera
        /// </summary>
        private CameraRecord3 cameraRecord3;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// die eindeutige Verbindungsnummer des Clients
        /// </summary>
        [SoapIgnore()]
        public int RequestClientIdent => requestClientIdent;

        /// <summary>
        /// der eindeutige Schlüssel des Monitors
        /// </summary>
        [SoapIgnore()]
        public uint MonitorUID => monitorUID;

        /// <summary>
        /// der Archive Displaytyp
        /// </summary>
        [SoapIgnore()]
        public int ArchivDisplayType => archivDisplayType;

        /// <summary>
        /// alle Informationen zur Anzeige der Kamera
        /// </summary>
        [SoapIgnore()]
        public CameraRecord3 CameraRecord3 => cameraRecord3;

        /// <summary>
        /// Konstruktor MC_CamArchivMon
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="requestClientIdent">die eindeutige Verbindungsnummer des Clients</param>
        /// <param name="monitorUID">der eindeutige Schlüssel des Monitors</param>
        /// <param name="archivDisplayType">der Archive Displaytyp</param>
        /// <param name="cameraRecord3">alle Informationen zur Anzeige der Kamera</param>
        public MC_CamArchivMon(uint managementUID, int requestClientIdent, uint monitorUID, 
			int archivDisplayType, CameraRecord3 cameraRecord3)
			: base (XmlCommandID.MC_CamArchivMon)
		{
			// The request client ident names the client whose MC_ArchivSearch triggered this
			// reply. The monitor UID names the display target.
			this.managementUID = managementUID;
            this.requestClientIdent = requestClientIdent;
            this.monitorUID = monitorUID;
            this.archivDisplayType = archivDisplayType;
            // CameraRecord3 is stored by reference, and a null value is not rejected.
            this.cameraRecord3 = cameraRecord3;
		}
	}
}
