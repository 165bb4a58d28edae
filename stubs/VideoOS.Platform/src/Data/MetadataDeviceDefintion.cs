// Stand-in for the video management host's SDK (VideoOS.Platform.Data): one metadata device of a hardware definition.
namespace VideoOS.Platform.Data
{
    public class MetadataDeviceDefintion
    {
        public static MetadataDeviceDefintion CreateBoundingBoxDevice()
        {
            return new MetadataDeviceDefintion();
        }
    }
}
