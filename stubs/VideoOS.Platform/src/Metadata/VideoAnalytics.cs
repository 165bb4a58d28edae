// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): the analytics part of a metadata packet.
using System.Collections.Generic;

namespace VideoOS.Platform.Metadata
{
    public class VideoAnalytics
    {
        public List<Frame> Frames { get; } = new List<Frame>();
    }
}
