// Stand-in for the video management host's SDK (VideoOS.Platform.SDK.Platform): login refused for the credentials given.
using System;

namespace VideoOS.Platform.SDK.Platform
{
    public class InvalidCredentialsMIPException : Exception
    {
        public InvalidCredentialsMIPException(string message) : base(message)
        {
        }
    }
}
