// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): one metadata packet.
// OriginalData holds the device's own binary metadata as it was sent.
using System.Collections.Generic;

namespace VideoOS.Platform.Metadata
{
    public class MetadataStream
    {
        public List<byte> OriginalData { get; } = new List<byte>();
        public List<VideoAnalytics> VideoAnalyticsItems { get; } = new List<VideoAnalytics>();
    }
}
