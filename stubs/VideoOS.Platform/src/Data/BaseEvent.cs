// Stand-in for the video management host's SDK (VideoOS.Platform.Data): what every event carries.
namespace VideoOS.Platform.Data
{
    public class BaseEvent
    {
        public EventHeader EventHeader { get; set; }
    }
}
