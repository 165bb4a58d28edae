using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Configuration class for an IO device. Contains all information of the IO device itself.
    /// </summary>
    [XmlInclude(typeof(IODeviceType))]
    [XmlInclude(typeof(Input))]
    [XmlInclude(typeof(Output))]
    public class IODevice : ICloneable
    {
        /// <summary>
        /// IODevice UID. It has to be unique.
        /// </summary>
        public uint IODeviceUID { get; set; }
        /// <summary>
        /// IO device is active true or false
        /// </summary>
        public bool IODeviceActive { get; set; }
        /// <summary>
        /// Name of the IO device display in lists.
        /// </summary>
        public string IODeviceName { get; set; }
        /// <summary>
        /// Number of the IO device. It is used for sorting the IO devices in the vdrManager.
        /// </summary>
        public uint IODeviceNumber { get; set; }
        /// <summary>
        /// Channel of the IO Device
        /// </summary>
        public int IODeviceChannel { get; set; }
        /// <summary>
        /// Set your own location espessially for map view anzeige
        /// </summary>
        public bool IODeviceOwnLocation { get; set; }
        /// <summary>
        /// Select city of device
        /// </summary>
        public string IODeviceLocationCity { get; set; }
        /// <summary>
        /// Device street
        /// </summary>
        public string IODeviceLocationStreat { get; set; }
        /// <summary>
        /// House number of the device
        /// </summary>
        public string IODeviceLocationHouseNumber { get; set; }
        /// <summary>
        /// Type of the IO Device
        /// </summary>
        public IODeviceType IODeviceType { get; set; }
        /// <summary>
        /// IP address
        /// </summary>
        public string IODeviceIP { get; set; }
        /// <summary>
        /// Port number
        /// </summary>
        public int IODevicePort { get; set; }
        /// <summary>
        /// Start ip address for IO modules
        /// </summary>
        public int IODeviceStartAddress { get; set; }
        /// <summary>
        /// logis.io ethernet IO device use output addresses different from input ones
        /// </summary>
        public int IODeviceOutputStartAddress { get; set; }
        /// <summary>
        /// Requirement for automatic login
        /// </summary>
        public bool IODeviceAuthentification { get; set; }
        /// <summary>
        /// User name are password for automatic login
        /// </summary>
        public string IOAccessUser { get; set; }
        /// <summary>
        /// Password for automatic login
        /// </summary>
        public string IOAccessPassword { get; set; }
        /// <summary>
        /// Alert input to device servers, e.g sensor aktion association
        /// </summary>
        public uint IODeviceFailedInputUID { get; set; }
        /// <summary>
        /// Number of used Inputs
        /// </summary>
        public int IODeviceNumberInputs { get; set; }
        /// <summary>
        /// Number base of first input
        /// </summary>
        public int IODeviceInputNumberBase { get; set; }
        /// <summary>
        /// Polling time in milliseconds
        /// </summary>
        public int IODeviceInputPollTime { get; set; }
        /// <summary>
        /// Number of used outputs
        /// </summary>
        public int IODeviceNumberOutputs { get; set; }
        /// <summary>
        /// Number base of first output
        /// </summary>
        public int IODeviceOutputNumberBase { get; set; }
        /// <summary>
        /// Firmware version of the io device
        /// </summary>
        public string IODeviceFirmwareVersion { get; set; }
        /// <summary>
        /// Licence is an encrypted information, if the IO device is licenced for
        /// extra functions
        /// </summary>
        public string IODeviceLizence { get; set; }
        /// <summary>
        /// Input list
        /// </summary>
        public List<Input> IODeviceInputList { get; set; }
        /// <summary>
        /// Output list
        /// </summary>
        public List<Output> IODeviceOutputList { get; set; }

        /// <summary>
        /// The constructor does not set this, so it starts false.
        /// </summary>
        public bool IODeviceUseHTTPS { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
		public IODevice()
        {
            // Both lists start empty so Clone and callers can loop over them. A list set to null
            // from outside makes Clone throw NullReferenceException.
            IODeviceInputList = new List<Input>();
            IODeviceOutputList = new List<Output>();
        }
        #region ICloneable Members
        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>Object of this class.</returns>
        public object Clone()
        {
            // MemberwiseClone copies the numbers, flags and strings. The Input and Output lists
            // are then rebuilt from cloned entries, so the copy can be edited without changing the
            // original.
            IODevice s = (IODevice)MemberwiseClone();
            s.IODeviceInputList = new List<Input>();
            // IODeviceNumberInputs and IODeviceNumberOutputs are separate values, and nothing here
            // keeps them equal to the list counts.
            foreach (Input i in IODeviceInputList)
            {
                s.IODeviceInputList.Add((Input)i.Clone());
            }
            s.IODeviceOutputList = new List<Output>();
            foreach(Output o in IODeviceOutputList)
            {
                s.IODeviceOutputList.Add((Output)o.Clone());
            }
            return s;
        }
        #endregion
    }//* public class IODevice : ICloneable */
}
