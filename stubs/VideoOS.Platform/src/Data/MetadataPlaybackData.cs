// Stand-in for the video management host's SDK (VideoOS.Platform.Data): recorded metadata.
using System;

namespace VideoOS.Platform.Data
{
    public class MetadataPlaybackData
    {
        public DateTime DateTime { get; set; }
        public MetadataContent Content { get; set; }
    }
}
