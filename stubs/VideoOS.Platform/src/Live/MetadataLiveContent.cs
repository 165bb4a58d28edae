// Stand-in for the video management host's SDK (VideoOS.Platform.Live): one live metadata packet.
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Live
{
    public class MetadataLiveContent
    {
        public MetadataLiveContent(MetadataContent content)
        {
            Content = content;
        }

        public MetadataContent Content { get; private set; }
    }
}
