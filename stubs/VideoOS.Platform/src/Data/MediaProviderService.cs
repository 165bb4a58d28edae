// Stand-in for the video management host's SDK (VideoOS.Platform.Data): a metadata provider service; it holds one channel per
// metadata device and waits for the host on 127.0.0.1 at the port given to Init. A client plays the host: it sends the
// password and a channel number, a line each (e.g. `nc 127.0.0.1 <port>`); with both right a session opens on that channel
// and lasts until the client closes the connection, otherwise the connection is closed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VideoOS.Platform.Data
{
    public class MediaProviderService
    {
        private readonly object _lock = new object();
        private readonly List<MetadataProviderChannel> _channels = new List<MetadataProviderChannel>();
        private TcpListener _listener;

        public HardwareDefinition HardwareDefinition { get; private set; }

        public void Init(int port, string password, HardwareDefinition hardwareDefinition)
        {
            HardwareDefinition = hardwareDefinition;
            TcpListener listener = _listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() => Accept(listener, password)) { IsBackground = true }.Start();
        }

        public MetadataProviderChannel CreateMetadataProvider(int channel, int deviceCount)
        {
            if (HardwareDefinition == null)
                throw new InvalidOperationException("MediaProviderService is not initialized.");
            var provider = new MetadataProviderChannel(channel);
            lock (_lock) _channels.Add(provider);
            return provider;
        }

        public void RemoveMetadataProvider(MetadataProviderChannel provider)
        {
            lock (_lock) _channels.Remove(provider);
        }

        public void Close()
        {
            _listener?.Stop();
        }

        private void Accept(TcpListener listener, string password)
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client, password)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // the service is closed
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client, string password)
        {
            using (client)
            {
                try
                {
                    var reader = new StreamReader(client.GetStream());
                    string given = reader.ReadLine();
                    string number = reader.ReadLine();
                    int channelNumber;
                    MetadataProviderChannel channel = null;
                    if (given == password && int.TryParse(number, out channelNumber))
                        lock (_lock) channel = _channels.FindLast(c => c.Channel == channelNumber);
                    channel?.Serve(client, reader);
                }
                catch (IOException)
                {
                    // the client went away
                }
            }
        }
    }
}
