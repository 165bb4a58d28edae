// Stand-in for the video management host's SDK (VideoOS.Platform.Data): vendor part of an event.
namespace VideoOS.Platform.Data
{
    public class Vendor
    {
        public string Name { get; set; }
        public string CustomData { get; set; }
    }
}
