using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_StreamingCommandUpdate wird vom Management zu allen Clienten gesendet, mit den Informationen über einen
	/// aktiven Stream.
	/// </summary>
	[Serializable()]
	public class MC_StreamingCommandUpdate : XmlCommand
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
        /// Konstruktor MC_StreamingCommandUpdate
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
        public MC_StreamingCommandUpdate(uint managementUID, int clientIdent, uint cameraUID, StreamingReply streamingReply,
			int streamingCommand, int streamProfileNumber, string destinationIP, int destinationPort, int transferRate)
			: base(XmlCommandID.MC_StreamingCommandUpdate)
		{
			// This has the same layout as MC_ReplyStreamingCommand but a different XmlCommandID,
			// so receivers tell the two apart only by the ID.
			this.managementUID = managementUID;
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
			// All clients receive it so that each one learns about a stream that is active but was
			// started by another client.
			this.streamingReply = streamingReply; 

            this.streamingCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.transferRate = transferRate;
        }
	}
}
