// Stand-in for the video management host's SDK (VideoOS.Platform.Data): one metadata channel of a provider service. It keeps what is
// queued while a session is open, in Queued, where an example or a test reads it; OpenSession and
// CloseSession play the host opening and closing a session on the channel.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data
{
    public delegate void MediaProviderSessionHandler(MediaProviderSession session);

    public class MetadataProviderChannel
    {
        private readonly object _lock = new object();
        private MediaProviderSession _session;

        public MetadataProviderChannel(int channel)
        {
            Channel = channel;
        }

        public int Channel { get; }
        public bool Disconnected { get; private set; }
        public List<Tuple<MetadataStream, DateTime>> Queued { get; } = new List<Tuple<MetadataStream, DateTime>>();

        public event MediaProviderSessionHandler SessionOpening;
        public event MediaProviderSessionHandler SessionClosed;

        /// <summary>
        /// False when no session is open or the channel is disconnected: nobody takes the data.
        /// </summary>
        public bool QueueMetadata(MetadataStream metadata, DateTime time)
        {
            lock (_lock)
            {
                if (_session == null || Disconnected)
                    return false;
                Queued.Add(Tuple.Create(metadata, time));
                return true;
            }
        }

        public void Disconnect()
        {
            CloseSession();
            Disconnected = true;
        }

        public void OpenSession()
        {
            MediaProviderSession session;
            lock (_lock)
            {
                if (_session != null || Disconnected)
                    return;
                session = _session = new MediaProviderSession(Channel);
            }
            SessionOpening?.Invoke(session);
        }

        public void CloseSession()
        {
            MediaProviderSession session;
            lock (_lock)
            {
                session = _session;
                _session = null;
            }
            if (session != null)
                SessionClosed?.Invoke(session);
        }
    }
}
