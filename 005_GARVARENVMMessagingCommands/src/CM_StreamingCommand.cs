/*
 * Defines CM_StreamingCommand, an immutable message object that sends a streaming command for one
 * camera. It names a stream profile, destination address, port and transfer rate. The constructor
 * copies the arguments into private fields and passes XmlCommandID.CM_StreamingCommand to the
 * XmlCommand base. Values are read back through getter-only [SoapIgnore] properties.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // send Streaming command to camera
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_StreamingCommand" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" CAMERA_UID="xxx" STREAMING_COMMAND="xxx" STREAM_PROFILE_NUMBER="xxx" DESTINATION_IP="xxx" DESTINATION_PORT="xxx" TRANSFER_RATE="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_StreamingCommand : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private int streamingCommand;
        private int streamProfileNumber;
        /// <summary>
        /// Stored as the caller passed it. The string is not parsed, and null or empty values are
        /// kept.
        /// </summary>
        private string destinationIP;
        /// <summary>
        /// A signed int without range limits, so out-of-range ports are stored unchanged.
        /// </summary>
        private int destinationPort;
        /// <summary>
        /// Signed here, unlike the uint wanTransferRate in CM_OpenArchive. Negative values pass
        /// through.
        /// </summary>
        private int transferRate;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public int StreamingCommand
        {
            get { return streamingCommand; }
        }
        [SoapIgnore]
        public int StreamProfileNumber
        {
            get { return streamProfileNumber; }
        }
        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        [SoapIgnore]
        public int TransferRate
        {
            get { return transferRate; }
        }

        /// <summary>
        /// streamingCommand, streamProfileNumber, destinationPort and transferRate are all ints,
        /// and swapping any two still compiles. For example, (1, 2, 5, 3, ip, 8000, 256) stores
        /// command 5 and profile 3.
        /// </summary>
        public CM_StreamingCommand(uint managementUID, uint cameraUID, int streamingCommand, int streamProfileNumber, string destinationIP, int destinationPort, int transferRate) : base(XmlCommandID.CM_StreamingCommand)
        {
			this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.streamingCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
            this.transferRate = transferRate;
		}
	}
}
