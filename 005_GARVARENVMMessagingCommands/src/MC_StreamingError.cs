using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_StreamingError wird an den Client mit den Fehlinformationen gesendet.
	/// Der Command wird nach einem MC_StreamingCommand gesendet, bei dem ein Fehler erkannt wurde.
	/// </summary>
	[Serializable()]
	public class MC_StreamingError : XmlCommand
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
        /// der Fehlercode des Fehlers
        /// </summary>
        private int streamError;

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
        /// der Fehlercode des Fehlers
        /// </summary>
        [SoapIgnore()]
        public int StreamError => streamError;

        /// <summary>
        /// Konstruktor MC_StreamingError
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="streamError">der Fehlercode des Fehlers</param>
        /// <param name="cameraUID">der eindeutige Schlüssel der Kamera</param>
        /// <param name="streamingCommand">der zu sendende Stream-Command</param>
        /// <param name="streamProfileNumber">das zu streamende Streaming-Profil</param>
        /// <param name="destinationIP">die zu sendende Ziel-IP</param>
        /// <param name="destinationPort">der zu sendende Ziel-Port</param>
        /// <param name="transferRate">die durchschninttliche zu erwartende Datenrate der Stream</param>
        public MC_StreamingError(uint managementUID, int streamError, uint cameraUID, int streamingCommand,
			int streamProfileNumber, string destinationIP, int destinationPort, int transferRate)
			: base(XmlCommandID.MC_StreamingError)
		{
			// The constructor takes streamError second, but the fields are stored in a different
			// order. Call sites must pass arguments in the constructor's order.
			this.managementUID = managementUID;
            this.streamError = streamError;
            this.cameraUID = cameraUID;
            this.streamingCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            // The target IP, target port and transfer rate echo the failed MC_StreamingCommand, so
            // the client can tell which request failed.
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.transferRate = transferRate;
        }
	}
}
