// Stand-in for the video management host's SDK (VideoOS.Platform.Data): reads recorded metadata
// of one metadata item. The host records packets with Record; Get returns the packet recorded
// last at or before the asked time, or null when there is none.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data
{
    public class MetadataPlaybackSource
    {
        private static readonly object _lock = new object();
        private static readonly List<Tuple<FQID, DateTime, MetadataStream>> _recordings = new List<Tuple<FQID, DateTime, MetadataStream>>();

        public MetadataPlaybackSource(Item item)
        {
            Item = item;
        }

        public Item Item { get; private set; }

        public void Init()
        {
        }

        public void Close()
        {
        }

        public MetadataPlaybackData Get(DateTime dateTime)
        {
            Tuple<FQID, DateTime, MetadataStream> found = null;
            lock (_lock)
                foreach (var recording in _recordings)
                    if (recording.Item1.Equals(Item.FQID) && recording.Item2 <= dateTime && (found == null || recording.Item2 >= found.Item2))
                        found = recording;
            if (found == null)
                return null;
            return new MetadataPlaybackData { Content = new MetadataContent(found.Item3) };
        }

        public static void Record(FQID metadataItem, DateTime dateTime, MetadataStream stream)
        {
            lock (_lock) _recordings.Add(Tuple.Create(metadataItem, dateTime, stream));
        }
    }
}
