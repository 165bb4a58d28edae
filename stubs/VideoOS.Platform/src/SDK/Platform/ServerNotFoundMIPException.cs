// Stand-in for the video management host's SDK (VideoOS.Platform.SDK.Platform): login to a server that is not known.
using System;

namespace VideoOS.Platform.SDK.Platform
{
    public class ServerNotFoundMIPException : Exception
    {
        public ServerNotFoundMIPException(string message) : base(message)
        {
        }
    }
}
