// Stand-in for the video management host's SDK (VideoOS.Platform.Data): recorded metadata.
namespace VideoOS.Platform.Data
{
    public class MetadataPlaybackData
    {
        public MetadataContent Content { get; set; }
    }
}
