// Stand-in for the video management host's SDK (VideoOS.Platform.Live): live metadata of one
// metadata item. The host feeds a packet with SendContent and a feed state with SendStatus; each
// source open on that item (between Init and Close, with LiveModeStart set) gets it.
using System.Collections.Generic;
using VideoOS.Platform.Data;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Live
{
    public delegate void MetadataLiveContentHandler(MetadataLiveSource sender, MetadataLiveContent content);
    public delegate void MetadataLiveStatusHandler(MetadataLiveSource sender, LiveStatusEventArgs e);

    public class MetadataLiveSource
    {
        private static readonly object _lock = new object();
        private static readonly List<MetadataLiveSource> _open = new List<MetadataLiveSource>();

        public MetadataLiveSource(Item item)
        {
            Item = item;
        }

        public Item Item { get; private set; }
        public bool LiveModeStart { get; set; }

        public event MetadataLiveContentHandler LiveContentEvent;
        public event MetadataLiveStatusHandler LiveStatusEvent;

        public void Init()
        {
            lock (_lock) _open.Add(this);
        }

        public void Close()
        {
            lock (_lock) _open.Remove(this);
        }

        public static void SendContent(FQID metadataItem, MetadataStream stream)
        {
            foreach (var source in OpenOn(metadataItem))
            {
                var handler = source.LiveContentEvent;
                if (handler != null)
                    handler(source, new MetadataLiveContent(new MetadataContent(stream)));
            }
        }

        public static void SendStatus(FQID metadataItem, StatusFlags flags)
        {
            foreach (var source in OpenOn(metadataItem))
            {
                var handler = source.LiveStatusEvent;
                if (handler != null)
                    handler(source, new LiveStatusEventArgs(flags));
            }
        }

        private static List<MetadataLiveSource> OpenOn(FQID metadataItem)
        {
            lock (_lock) return _open.FindAll(s => s.LiveModeStart && s.Item.FQID.Equals(metadataItem));
        }
    }
}
