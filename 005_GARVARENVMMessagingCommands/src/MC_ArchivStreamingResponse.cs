using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ArchivStreamingResponse wird an den Client mit den Streaming-Informationen gesendet.
	/// Der Command wird nach einem MC_CamArchivMonCommand gesendet.
	/// </summary>
	[Serializable()]
	public class MC_ArchivStreamingResponse : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management, mit dem der Client verbunden ist
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// die SourceIP für den Verbindungsaufbau
        /// </summary>
        private string sourceIP;
        /// <summary>
        /// der SourcePort für den Verbindungsaufbau
        /// </summary>
        private int sourcePort;
        /// <summary>
        /// das ArchiveHandle für den RTSP-Verbindungsaufbau
        /// </summary>
        private int archiveHandle;
        /// <summary>
        /// der Aktivierungstoken für den RTSP-Verbindungsaufbau
        /// </summary>
        private string token;

        /// <summary>
        /// der eindeutige Schlüssel des Management, mit dem der Client verbunden ist
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        [SoapIgnore()]
        public uint CameraUID => cameraUID;

        /// <summary>
        /// die SourceIP für den Verbindungsaufbau
        /// </summary>
        [SoapIgnore()]
        public string SourceIP => sourceIP;

        /// <summary>
        /// der SourcePort für den Verbindungsaufbau
        /// </summary>
        [SoapIgnore()]
        public int SourcePort => sourcePort;

        /// <summary>
        /// das ArchiveHandle für den RTSP-Verbindungsaufbau
        /// </summary>
        [SoapIgnore()]
        public int ArchiveHandle => archiveHandle;

        /// <summary>
        /// der Aktivierungstoken für den RTSP-Verbindungsaufbau
        /// </summary>
        [SoapIgnore()]
        public string Token => token;

        /// <summary>
        /// This mirrors MC_StreamingResponse, but carries an archive handle instead of a video
        /// handle. It is sent after an MC_CamArchivMonCommand.
        /// </summary>
        public MC_ArchivStreamingResponse(uint managementUID, uint cameraUID, string sourceIP, int sourcePort, int archiveHandle, string token) 
			: base(XmlCommandID.MC_ArchivStreamingResponse)
		{
			this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.sourceIP = sourceIP;
            this.sourcePort = sourcePort;
            // The archive handle, together with the token, identifies the archive session during
            // RTSP setup.
            this.archiveHandle = archiveHandle;
            this.token = token;
		}
	}
}
