// Stand-in for the video management host's SDK (VideoOS.Platform.Data): the device a metadata provider service announces.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace VideoOS.Platform.Data
{
    public class HardwareDefinition
    {
        public HardwareDefinition(PhysicalAddress macAddress, string model)
        {
            MacAddress = macAddress;
            Model = model;
        }

        public PhysicalAddress MacAddress { get; }
        public string Model { get; }
        public string Firmware { get; set; }
        public List<MetadataDeviceDefintion> MetadataDevices { get; } = new List<MetadataDeviceDefintion>();
    }
}
