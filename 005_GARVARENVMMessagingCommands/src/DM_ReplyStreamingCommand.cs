/*
 * Answers a streaming command for one camera as a DM_ReplyStreamingCommand, addressed by client
 * ident. It holds a StreamingReply value, the command code, stream profile number, destination IP
 * and port, and transfer rate. It has the same fields in the same order as
 * DM_StreamingCommandUpdate but passes a different XmlCommandID to the base.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyStreamingCommand : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private StreamingReply streamingReply;
		private int streamingCommand;
		private int streamProfileNumber;
		/// <summary>
		/// A plain string with no address parsing, so an invalid or empty IP is stored as given.
		/// </summary>
		private string destinationIP;
		private int destinationPort;
		/// <summary>
		/// No unit is defined here for the rate, and it is stored unchanged.
		/// </summary>
		private int transferRate;

		[SoapIgnore]
		public int ClientIdent { get { return clientIdent; } }
		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public StreamingReply StreamingReply { get { return streamingReply; } }
		[SoapIgnore]
		public int StreamingCommand { get { return streamingCommand; } }
		[SoapIgnore]
		public int StreamProfileNumber { get { return streamProfileNumber; } }
		[SoapIgnore]
		public string DestinationIP { get { return destinationIP; } }
		[SoapIgnore]
		public int DestinationPort { get { return destinationPort; } }
		[SoapIgnore]
		public int TransferRate { get { return transferRate; } }

		public DM_ReplyStreamingCommand(int clientIdent,
			uint cameraUID,
			StreamingReply streamingReply,
			int streamingCommand,
			int streamProfileNumber,
			string destinationIP,
			int destinationPort,
			int transferRate)
			: base(XmlCommandID.DM_ReplyStreamingCommand)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.streamingReply = streamingReply;
			this.streamingCommand = streamingCommand;
			this.streamProfileNumber = streamProfileNumber;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.transferRate = transferRate;
		}
	}
}
