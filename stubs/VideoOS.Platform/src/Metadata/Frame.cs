// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): the objects seen at one time.
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Metadata
{
    public class Frame
    {
        public Frame(DateTime utcTime)
        {
            UtcTime = utcTime;
        }

        public DateTime UtcTime { get; }
        public List<OnvifObject> Objects { get; } = new List<OnvifObject>();
    }
}
