// Stand-in for the video management host's SDK (VideoOS.Platform.Data): one metadata channel of a provider service. A
// session is open while a client of the service holds it (MediaProviderService); each item queued meanwhile is sent to
// that client as a line: its time, the size of its binary data and each object with its box (left,top,right,bottom in
// -1..1) and text.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data
{
    public delegate void MediaProviderSessionHandler(MediaProviderSession session);

    public class MetadataProviderChannel
    {
        private readonly object _lock = new object();
        private MediaProviderSession _session;
        private TcpClient _client;
        private StreamWriter _writer;

        public MetadataProviderChannel(int channel)
        {
            Channel = channel;
        }

        public int Channel { get; }
        public bool Disconnected { get; private set; }

        public event MediaProviderSessionHandler SessionOpening;
        public event MediaProviderSessionHandler SessionClosed;

        /// <summary>
        /// False when no session is open, the channel is disconnected or the client can't be
        /// written to: nobody takes the data.
        /// </summary>
        public bool QueueMetadata(MetadataStream metadata, DateTime time)
        {
            lock (_lock)
            {
                if (_session == null || Disconnected)
                    return false;
                try
                {
                    _writer.WriteLine(Describe(metadata, time));
                    _writer.Flush();
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
            }
        }

        private static string Describe(MetadataStream metadata, DateTime time)
        {
            var line = new StringBuilder(time.ToString("o", CultureInfo.InvariantCulture) + " binary " + metadata.OriginalData.Count + " bytes");
            foreach (VideoAnalytics analytics in metadata.VideoAnalyticsItems)
                foreach (Frame frame in analytics.Frames)
                    foreach (OnvifObject item in frame.Objects)
                    {
                        line.Append("; object " + item.ObjectId);
                        Rectangle box = item.Appearance?.Shape?.BoundingBox;
                        if (box != null)
                            line.AppendFormat(CultureInfo.InvariantCulture, " box {0},{1},{2},{3}", box.Left, box.Top, box.Right, box.Bottom);
                        if (item.Appearance?.Description != null)
                            line.Append(" \"" + item.Appearance.Description.Value + "\"");
                    }
            return line.ToString();
        }

        public void Disconnect()
        {
            CloseSession();
            Disconnected = true;
        }

        /// <summary>
        /// Holds a session for a connected client until it closes the connection (or the channel
        /// is disconnected). A second client while one holds the session is turned away.
        /// </summary>
        internal void Serve(TcpClient client, TextReader reader)
        {
            MediaProviderSession session;
            lock (_lock)
            {
                if (_session != null || Disconnected)
                    return;
                session = _session = new MediaProviderSession(Channel);
                _client = client;
                _writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
            }
            SessionOpening?.Invoke(session);
            try
            {
                while (reader.Read() != -1)
                {
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            CloseSession();
        }

        private void CloseSession()
        {
            MediaProviderSession session;
            lock (_lock)
            {
                session = _session;
                _session = null;
                _client?.Close();
                _client = null;
            }
            if (session != null)
                SessionClosed?.Invoke(session);
        }
    }
}
