// Stand-in for the video management host's SDK (VideoOS.Platform.Login): login helpers.
using System;
using System.Net;

namespace VideoOS.Platform.Login
{
    public static class Util
    {
        public static CredentialCache BuildCredentialCache(Uri uri, string userName, string password, string authenticationType)
        {
            CredentialCache cache = new CredentialCache();
            cache.Add(uri, authenticationType, new NetworkCredential(userName, password));
            return cache;
        }
    }
}
