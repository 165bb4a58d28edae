// Stand-in for the video management host's SDK (VideoOS.Platform.Data): where an event comes from.
namespace VideoOS.Platform.Data
{
    public class EventSource
    {
        public string Name { get; set; }
        public FQID FQID { get; set; }
    }
}
