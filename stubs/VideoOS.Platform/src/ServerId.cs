// Stand-in for the video management host's SDK (VideoOS.Platform): the address of a server.
using System;

namespace VideoOS.Platform
{
    public class ServerId
    {
        public ServerId() { }

        public ServerId(string serverType, string hostName, int port, Guid id)
        {
            ServerType = serverType;
            ServerHostname = hostName;
            Serverport = port;
            Id = id;
        }

        public string ServerType { get; set; }
        public string ServerHostname { get; set; }
        public int Serverport { get; set; }
        public Guid Id { get; set; }
        public Uri Uri
        {
            get { return new UriBuilder("http", ServerHostname ?? "127.0.0.1", Serverport).Uri; }
        }
    }
}
