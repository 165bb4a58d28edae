// Stand-in for the video management host's SDK (VideoOS.Platform.Data): a metadata provider service the host connects to on a
// port with a password; it holds one channel per metadata device. Current is the last service
// initialized, where an example or a test finds its channels.
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    public class MediaProviderService
    {
        private readonly object _lock = new object();

        public static MediaProviderService Current { get; private set; }

        public int Port { get; private set; }
        public string Password { get; private set; }
        public HardwareDefinition HardwareDefinition { get; private set; }
        public List<MetadataProviderChannel> Channels { get; } = new List<MetadataProviderChannel>();

        public void Init(int port, string password, HardwareDefinition hardwareDefinition)
        {
            Port = port;
            Password = password;
            HardwareDefinition = hardwareDefinition;
            Current = this;
        }

        public MetadataProviderChannel CreateMetadataProvider(int channel, int deviceCount)
        {
            if (HardwareDefinition == null)
                throw new InvalidOperationException("MediaProviderService is not initialized.");
            var provider = new MetadataProviderChannel(channel);
            lock (_lock) Channels.Add(provider);
            return provider;
        }

        public void RemoveMetadataProvider(MetadataProviderChannel provider)
        {
            lock (_lock) Channels.Remove(provider);
        }

        public void Close()
        {
            if (Current == this)
                Current = null;
        }
    }
}
