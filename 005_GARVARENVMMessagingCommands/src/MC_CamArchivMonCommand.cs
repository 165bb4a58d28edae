using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Der MC_CamArchivMonCommand wird als Reply zu einem Befehl auf der Icon-Zeile in der Archiv-Anzeige gesendet.
    /// Er enthält alle an den Windows-Monitor gesendeten Parameter und Daten.
    /// </summary>
    [Serializable()]
	public class MC_CamArchivMonCommand : XmlCommand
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
        /// der auszuführende Command
        /// </summary>
        private int archiveCommand;
        /// <summary>
        /// die Archive Play Speed
        /// </summary>
        private float playSpeed;
        /// <summary>
        /// der Archive Replay Loop Type => int
        /// </summary>
        private bool replayLoop;
        /// <summary>
        /// der Dateiindex der Recording-Datei
        /// </summary>
        private uint recordingFileIndex;
        /// <summary>
        /// der Bildindex der Recording-Datei
        /// </summary>
        private uint recordingPicIndex;
        /// <summary>
        /// der Zeitpunkt der Aufnahme
        /// </summary>
        private MessagingDateTime picDateTime;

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
        /// der auszuführende Command
        /// </summary>
        [SoapIgnore()]
        public int ArchiveCommand => archiveCommand;

        /// <summary>
        /// die Archive Play Speed
        /// </summary>
        [SoapIgnore()]
        public float PlaySpeed => playSpeed;

        /// <summary>
        /// der Archive Replay Loop Type => int
        /// </summary>
        [SoapIgnore()]
        public bool ReplayLoop => replayLoop;

        /// <summary>
        /// der Dateiindex der Recording-Datei
        /// </summary>
        [SoapIgnore()]
        public uint RecordingFileIndex => recordingFileIndex;

        /// <summary>
        /// der Bildindex der Recording-Datei
        /// </summary>
        [SoapIgnore()]
        public uint RecordingPicIndex => recordingPicIndex;

        /// <summary>
        /// der Zeitpunkt der Aufnahme
        /// </summary>
        [SoapIgnore()]
        public DateTime PicDateTime => picDateTime.DateTime;

        /// <summary>
        /// Konstruktor MC_CamArchivMonCommand
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="requestClientIdent">die eindeutige Verbindungsnummer des Clients</param>
        /// <param name="monitorUID">der eindeutige Schlüssel des Monitors</param>
        /// <param name="archiveCommand">der auszuführende Command</param>
        /// <param name="playSpeed">die Archive Play Speed</param>
        /// <param name="replayLoop">der Archive Replay Loop Type => int</param>
        /// <param name="recordingFileIndex">der Dateiindex der Recording-Datei</param>
        /// <param name="recordingPicIndex">der Bildindex der Recording-Datei</param>
        /// <param name="picDateTime">der Zeitpunkt der Aufnahme</param>
        public MC_CamArchivMonCommand(uint managementUID, int requestClientIdent, uint monitorUID,
			int archiveCommand, float playSpeed, bool replayLoop, uint recordingFileIndex, uint recordingPicIndex, 
			DateTime picDateTime)
			: base(XmlCommandID.MC_CamArchivMonCommand)
		{
			// The file index and the picture index locate the frame inside the recording.
			// PicDateTime carries the recording time alongside them.
			this.managementUID = managementUID;
            this.requestClientIdent = requestClientIdent;
            this.monitorUID = monitorUID;
            this.archiveCommand = archiveCommand;
            // PlaySpeed is a float and is not range-checked here, so zero or negative values reach
            // the receiver unchanged.
            this.playSpeed = playSpeed;
            this.replayLoop = replayLoop;
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            // The timestamp is wrapped in MessagingDateTime for transport and unwrapped again by
            // PicDateTime.
            this.picDateTime = new MessagingDateTime(picDateTime);
        }
	}
}
