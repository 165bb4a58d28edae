// Stand-in for the video management host's SDK (VideoOS.Platform.SDK): starts the environment.
// Once started, events sent as "Server.NewEventCommand" go to the alarm clients' event store.
using System;
using System.Collections.Generic;
using System.Net;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.SDK.Platform;

namespace VideoOS.Platform.SDK
{
    public static class Environment
    {
        public static void Initialize()
        {
            if (EnvironmentManager.Instance != null)
                return;
            EnvironmentManager.Instance = new EnvironmentManager();
            EnvironmentManager.Instance.RegisterReceiver((message, destination, sender) =>
            {
                var baseEvent = message.Data as BaseEvent;
                if (baseEvent != null)
                    AlarmClientManager.AddEvent(baseEvent);
                return null;
            }, new MessageIdFilter("Server.NewEventCommand"));
        }

        public static void UnInitialize()
        {
            EnvironmentManager.Instance = null;
        }

        private static readonly Dictionary<string, CredentialCache> _servers = new Dictionary<string, CredentialCache>();
        private static readonly Dictionary<string, NetworkCredential> _hostUsers = new Dictionary<string, NetworkCredential>();

        /// <summary>
        /// Plays the host's side: the server at uri accepts this user and password.
        /// </summary>
        public static void AddHostUser(Uri uri, string userName, string password)
        {
            lock (_servers) _hostUsers[uri.GetLeftPart(UriPartial.Authority)] = new NetworkCredential(userName, password);
        }

        public static void AddServer(Uri uri, CredentialCache credentialCache, bool masterOnly)
        {
            lock (_servers) _servers[uri.GetLeftPart(UriPartial.Authority)] = credentialCache;
        }

        public static void RemoveServer(Uri uri)
        {
            lock (_servers) _servers.Remove(uri.GetLeftPart(UriPartial.Authority));
        }

        /// <summary>
        /// Logs in with the credentials given to AddServer: a server not added or not known to
        /// the host is not found, credentials the host doesn't accept are refused.
        /// </summary>
        public static void Login(Uri uri, bool masterOnly)
        {
            string key = uri.GetLeftPart(UriPartial.Authority);
            CredentialCache cache;
            NetworkCredential hostUser;
            lock (_servers)
            {
                if (!_servers.TryGetValue(key, out cache) || !_hostUsers.TryGetValue(key, out hostUser))
                    throw new ServerNotFoundMIPException(uri.DnsSafeHost);
            }
            NetworkCredential given = null;
            foreach (string type in new[] { "Basic", "Negotiate", "Digest", "NTLM" })
                given = given ?? cache.GetCredential(uri, type);
            if (given == null || given.UserName != hostUser.UserName || given.Password != hostUser.Password)
                throw new InvalidCredentialsMIPException(uri.DnsSafeHost);
        }
    }
}
