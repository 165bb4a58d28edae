using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyStreamingCommand wird vom Management zur Antwort auf einen MC_StreamingCommand zu allen Clienten 
	/// gesendet.
	/// </summary>
	[Serializable()]
	public class MC_ReplyStreamingCommand : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// die eindeutige Verbindungsnummer des Clients
        /// </summary>
        private int clientIdent;
        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// die Reply des Streamings
        /// </summary>
        private StreamingReply streamingReply;
        /// <summary>
        /// der zu sendende Stream-Command
        /// </summary>
        private int streamingCommand;
        /// <summary>
        /// das zu streamende Streaming-Profil
        /// </summary>
        private int streamProfileNumber;
        /// <summary>
        /// die zu sendende Ziel-IP
        /// </summary>
        private string destinationIP;
        /// <summary>
        /// der zu sendende Ziel-Port
        /// </summary>
        private int destinationPort;
        /// <summary>
        /// die durchschninttliche zu erwartende Datenrate der Stream
        /// </summary>
        private int transferRate;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// die eindeutige Verbindungsnummer des Clients
        /// </summary>
        [SoapIgnore()]
        public int ClientIdent => clientIdent;

        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        [SoapIgnore()]
        public uint CameraUID => cameraUID;

        /// <summary>
        /// die Reply des Streamings
        /// </summary>
        [SoapIgnore()]
        public StreamingReply StreamingReply => streamingReply;

        /// <summary>
        /// der zu sendende Stream-Command
        /// </summary>
        [SoapIgnore()]
        public int StreamingCommand => streamingCommand;

        /// <summary>
        /// das zu streamende Streaming-Profil
        /// </summary>
        [SoapIgnore()]
        public int StreamProfileNumber => streamProfileNumber;

        /// <summary>
        /// die zu sendende Ziel-IP
        /// </summary>
        [SoapIgnore()]
        public string DestinationIP => destinationIP;

        /// <summary>
        /// der zu sendende Ziel-Port
        /// </summary>
        [SoapIgnore()]
        public int DestinationPort => destinationPort;

        /// <summary>
        /// die durchschninttliche zu erwartende Datenrate der Stream
        /// </summary>
        [SoapIgnore()]
        public int TransferRate => transferRate;

        /// <summary>
        /// Konstruktor MC_ReplyStreamingCommand
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="clientIdent">die eindeutige Verbindungsnummer des Clients</param>
        /// <param name="cameraUID">der eindeutige Schlüssel der Kamera</param>
        /// <param name="streamingReply">die Reply des Streamings</param>
        /// <param name="streamingCommand">der zu sendende Stream-Command</param>
        /// <param name="streamProfileNumber">das zu streamende Streaming-Profil</param>
        /// <param name="destinationIP">die zu sendende Ziel-IP</param>
        /// <param name="destinationPort">der zu sendende Ziel-Port</param>
        /// <param name="transferRate">die durchschninttliche zu erwartende Datenrate der Stream</param>
        public MC_ReplyStreamingCommand(uint managementUID, int clientIdent, uint cameraUID, StreamingReply streamingReply,
			int streamingCommand, int streamProfileNumber, string destinationIP, int destinationPort, int transferRate)
			: base(XmlCommandID.MC_ReplyStreamingCommand)
		{
			// Unlike MC_StreamingError, this message also carries the client ident, because it is
			// broadcast to all clients and each one must tell whether the request was its own.
			this.managementUID = managementUID;
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
			// StreamingReply holds the outcome. The remaining fields echo the original stream
			// request.
			this.streamingReply = streamingReply;

            this.streamingCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.transferRate = transferRate;
        }
	}
}
