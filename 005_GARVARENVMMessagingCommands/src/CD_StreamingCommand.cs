/*
 * Carries a streaming instruction for one camera, together with the destination IP and port and a
 * transfer rate. The constructor copies the five arguments into private fields, and each getter
 * returns its field unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class CD_StreamingCommand : XmlCommand
    {
        private uint cameraUID;
        [SoapIgnore]
        public uint CameraUID
        {
            get
            {
                return cameraUID;
            }
        }
        /// <summary>
        /// The instruction is a raw int; the class assigns no meaning to its values.
        /// </summary>
        private int streamingCommand;
        [SoapIgnore]
        public int StreamingCommand
        {
            get
            {
                return streamingCommand;
            }
        }
        private string destinationIP;
        [SoapIgnore]
        public string DestinationIP
        {
            get
            {
                return destinationIP;
            }
        }
        private int destinationPort;
        [SoapIgnore]
        public int DestinationPort
        {
            get
            {
                return destinationPort;
            }
        }
        /// <summary>
        /// A signed int here, unlike the uint wanTransferRate of CD_OpenArchive, so a negative
        /// value can be represented and is stored unchecked.
        /// </summary>
        private int transferRate;
        [SoapIgnore]
        public int TransferRate
        {
            get
            {
                return transferRate;
            }
        }
        public CD_StreamingCommand(uint cameraUID,
            int streamingCommand,
            string destinationIP,
            int destinationPort,
            int transferRate) : base(XmlCommandID.CD_StreamingCommand)
        {
            this.cameraUID = cameraUID;
            this.streamingCommand = streamingCommand;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.transferRate = transferRate;
        }
    }
}
