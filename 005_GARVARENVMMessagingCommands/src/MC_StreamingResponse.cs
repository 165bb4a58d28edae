using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_StreamingResponse wird an den Client mit den Streaming-Informationen gesendet.
	/// Der Command wird nach einem MC_StreamingCommand gesendet.
	/// </summary>
	[Serializable()]
	public class MC_StreamingResponse : XmlCommand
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
        /// das VideoHandle für den RTSP-Verbindungsaufbau
        /// </summary>
        private int videoHandle;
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
        /// das VideoHandle für den RTSP-Verbindungsaufbau
        /// </summary>
        [SoapIgnore()]
        public int VideoHandle => videoHandle;

        /// <summary>
        /// der Aktivierungstoken für den RTSP-Verbindungsaufbau
        /// </summary>
        [SoapIgnore()]
        public string Token => token;

        /// <summary>
        /// Konstruktor MC_StreamingResponse
        /// </summary>
        /// <param name="managementUID"> der eindeutige Schlüssel des Management, mit dem der Client verbunden ist</param>
        /// <param name="cameraUID">der eindeutige Schlüssel der Kamera</param>
        /// <param name="sourceIP">die SourceIP für den Verbindungsaufbau</param>
        /// <param name="sourcePort">der SourcePort für den Verbindungsaufbau</param>
        /// <param name="videoHandle">das VideoHandle für den RTSP-Verbindungsaufbau</param>
        /// <param name="token">der Aktivierungstoken für den RTSP-Verbindungsaufbau</param>
        public MC_StreamingResponse(uint managementUID, uint cameraUID, string sourceIP, int sourcePort, int videoHandle, string token) 
			: base(XmlCommandID.MC_StreamingResponse)
		{
			// This answers an earlier MC_StreamingCommand. The source IP and port name the
			// endpoint the client connects to.
			this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.sourceIP = sourceIP;
            this.sourcePort = sourcePort;
            // The video handle and the token are both needed to set up the RTSP connection.
            // Neither is validated here, so a null or empty token is passed on unchanged.
            this.videoHandle = videoHandle;
            this.token = token;
		}
	}
}
