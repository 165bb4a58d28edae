using System;
using System.IO.Ports;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Configuration class for a serial device. Contains all information of the serial device itself.
    /// </summary>
    [XmlInclude(typeof(SerialDeviceProtocol))]
    [XmlInclude(typeof(SerialDeviceBusType))]
    public class SerialDevice : ICloneable
    {
        /// <summary>
        /// Only serialDeviceTxDelayTimeMs gets a non-zero default. The baud rate and data bits
        /// start at 0, and the three System.IO.Ports enums start at their zero members.
        /// </summary>
        private uint serialDeviceUID;
        private bool serialDeviceActive;
        private string serialDeviceName;
        private int serialDeviceNumber;
        private int serialDeviceChannel;
        private SerialDeviceProtocol serialDeviceProtocol;
        private SerialDeviceBusType serialDeviceBusType;
        /// <summary>
        /// SerialPort needs a positive baud rate and 5 to 8 data bits, so the 0 defaults must be
        /// replaced before these values reach a port.
        /// </summary>
        private int serialDeviceBaudRate;
        private int serialDeviceDataBits;
        /// <summary>
        /// The zero member is StopBits.None, which the SerialPort.StopBits setter rejects with
        /// ArgumentOutOfRangeException. A real value must be stored before this setting is applied
        /// to a port.
        /// </summary>
        private StopBits serialDeviceStopBits;
        private Parity serialDeviceParity;
        private Handshake serialDeviceHandshake;
        private bool serialDeviceAckBlocks;
        private int serialDeviceNumberRetrys;
        private int serialDeviceAckTimeout;
        private uint serialDeviceFailedInputUID;
        private int serialDeviceTxDelayTimeMs;

        /// <summary>
        /// Serial device UID. It has to be unique.
        /// </summary>
        public uint SerialDeviceUID
        {
            get { return serialDeviceUID; }
            set { serialDeviceUID = value; }
        }
        /// <summary>
        /// Device is active true or false
        /// </summary>
        public bool SerialDeviceActive
        {
            get { return serialDeviceActive; }
            set { serialDeviceActive = value; }
        }
        /// <summary>
        /// Name of the serial Device display in lists.
        /// </summary>
        public string SerialDeviceName
        {
            get { return serialDeviceName; }
            set { serialDeviceName = value; }
        }
        /// <summary>
        /// Number of the serial Device. It is used for sorting the serial Devices in the vdrManager.
        /// </summary>
        public int SerialDeviceNumber
        {
            get { return serialDeviceNumber; }
            set { serialDeviceNumber = value; }
        }
        /// <summary>
        /// Serial com port of the device. Has to be a uniqe serial port.
        /// </summary>
        public int SerialDeviceChannel
        {
            get { return serialDeviceChannel; }
            set { serialDeviceChannel = value; }
        }
        /// <summary>
        /// Serial device communication protocol
        /// </summary>
        public SerialDeviceProtocol SerialDeviceProtocol
        {
            get { return serialDeviceProtocol; }
            set { serialDeviceProtocol = value; }
        }
        /// <summary>
        /// Serial interface 
        /// </summary>
        public SerialDeviceBusType SerialDeviceBusType
        {
            get { return serialDeviceBusType; }
            set { serialDeviceBusType = value; }
        }
        /// <summary>
        /// Serial physical data rate
        /// </summary>
        public int SerialDeviceBaudRate
        {
            get { return serialDeviceBaudRate; }
            set { serialDeviceBaudRate = value; }
        }
        /// <summary>
        /// number of data bits
        /// </summary>
        public int SerialDeviceDataBits
        {
            get { return serialDeviceDataBits; }
            set { serialDeviceDataBits = value; }
        }
        /// <summary>
        /// Number of stop bits
        /// </summary>
        public StopBits SerialDeviceStopBits
        {
            get { return serialDeviceStopBits; }
            set { serialDeviceStopBits = value; }
        }
        /// <summary>
        /// Create a parity bit
        /// </summary>
        public Parity SerialDeviceParity
        {
            get { return serialDeviceParity; }
            set { serialDeviceParity = value; }
        }
        /// <summary>
        /// Handshake type. no handshake, XonXoff ... which is not reccomended for slow  serial interfaces
        /// </summary>
        public Handshake SerialDeviceHandshake
        {
            get { return serialDeviceHandshake; }
            set { serialDeviceHandshake = value; }
        }
        /// <summary>
        /// Only for protocols that acknowledge protocol data block transmissions with responses
        /// like GARVAREN200 with AES
        /// </summary>
        public bool SerialDeviceAckBlocks
        {
            get { return serialDeviceAckBlocks; }
            set { serialDeviceAckBlocks = value; }
        }
        /// <summary>
        /// Max number of retry blocks transmissons on NAK or retry to read a device and syncronisation error
        /// </summary>
        public int SerialDeviceNumberRetrys
        {
            get { return serialDeviceNumberRetrys; }
            set { serialDeviceNumberRetrys = value; }
        }
        /// <summary>
        /// How long to wait for a correct NAK or ACK answer
        /// </summary>
        public int SerialDeviceAckTimeout
        {
            get { return serialDeviceAckTimeout; }
            set { serialDeviceAckTimeout = value; }
        }
        /// <summary>
        /// UID of the input ip to sysalert and sensor aktion association
        /// </summary>
        public uint SerialDeviceFailedInputUID
        {
            get { return serialDeviceFailedInputUID; }
            set { serialDeviceFailedInputUID = value; }
        }
        /// <summary>
        /// Delay time before transmit a message
        /// </summary>
        public int SerialDeviceTxDelayTimeMs
        {
            get { return serialDeviceTxDelayTimeMs; }
            set { serialDeviceTxDelayTimeMs = value; }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
		public SerialDevice()
        {
            // Pauses 100 ms before each transmission unless configured otherwise.
            serialDeviceTxDelayTimeMs = 100;
        }
        #region ICloneable Members
        /// <summary>
        /// A flat copy. The numbers and the System.IO.Ports settings are copied by value, and the
        /// name string is shared but cannot be changed in place.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
