// Stand-in for the video management host's SDK (VideoOS.Platform.Data): a session the host opened on a metadata channel.
namespace VideoOS.Platform.Data
{
    public class MediaProviderSession
    {
        public MediaProviderSession(int channel)
        {
            Channel = channel;
        }

        public int Channel { get; }
    }
}
