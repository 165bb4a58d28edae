// Stand-in for the video management host's SDK (VideoOS.Platform.SDK): starts the environment and logs in. The host
// accepts the one user set in the environment variable VMS_STANDIN_USER ("user:password"); while it is unset no server is
// found. A login holds until its server is removed (or the environment uninitialized); while a server is logged in,
// events sent as "Server.NewEventCommand" go to the alarm clients' event store, and each is written to the error
// output: its type, message, source, the boxes (or polygons) of its objects and the length of its custom data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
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
                bool loggedIn;
                lock (_servers) loggedIn = _loggedIn.Count > 0;
                if (baseEvent != null && loggedIn)
                {
                    AlarmClientManager.AddEvent(baseEvent);
                    Console.Error.WriteLine(Describe(baseEvent));
                }
                return null;
            }, new MessageIdFilter("Server.NewEventCommand"));
        }

        public static void UnInitialize()
        {
            EnvironmentManager.Instance = null;
            lock (_servers) _loggedIn.Clear();
        }

        private static readonly Dictionary<string, CredentialCache> _servers = new Dictionary<string, CredentialCache>();
        private static readonly HashSet<string> _loggedIn = new HashSet<string>();

        public static void AddServer(Uri uri, CredentialCache credentialCache, bool masterOnly)
        {
            lock (_servers) _servers[uri.GetLeftPart(UriPartial.Authority)] = credentialCache;
        }

        public static void RemoveServer(Uri uri)
        {
            lock (_servers)
            {
                _servers.Remove(uri.GetLeftPart(UriPartial.Authority));
                _loggedIn.Remove(uri.GetLeftPart(UriPartial.Authority));
            }
        }

        /// <summary>
        /// Logs in with the credentials given to AddServer: a server not added, or any while no
        /// host user is set, is not found; credentials other than the host user are refused. A success is kept until
        /// RemoveServer.
        /// </summary>
        public static void Login(Uri uri, bool masterOnly)
        {
            string hostUser = System.Environment.GetEnvironmentVariable("VMS_STANDIN_USER");
            CredentialCache cache;
            lock (_servers)
            {
                if (!_servers.TryGetValue(uri.GetLeftPart(UriPartial.Authority), out cache) || string.IsNullOrEmpty(hostUser))
                    throw new ServerNotFoundMIPException(uri.DnsSafeHost);
            }
            NetworkCredential given = null;
            foreach (string type in new[] { "Basic", "Negotiate", "Digest", "NTLM" })
                given = given ?? cache.GetCredential(uri, type);
            if (given == null || given.UserName + ":" + given.Password != hostUser)
                throw new InvalidCredentialsMIPException(uri.DnsSafeHost);
            lock (_servers) _loggedIn.Add(uri.GetLeftPart(UriPartial.Authority));
        }

        private static string Describe(BaseEvent baseEvent)
        {
            var analyticsEvent = baseEvent as AnalyticsEvent;
            var text = new StringBuilder(string.Format("VMS event {0} \"{1}\" from {2}", baseEvent.EventHeader.Type, baseEvent.EventHeader.Message, baseEvent.EventHeader.Source?.Name));
            if (analyticsEvent?.ObjectList != null)
                foreach (AnalyticsObject item in analyticsEvent.ObjectList)
                    text.Append(item.BoundingBox != null
                        ? string.Format(CultureInfo.InvariantCulture, "; box top {0} left {1} bottom {2} right {3}", item.BoundingBox.Top, item.BoundingBox.Left, item.BoundingBox.Bottom, item.BoundingBox.Right)
                        : "; polygon of " + item.Polygon?.PointList?.Count + " points");
            text.Append("; custom data " + (analyticsEvent?.Vendor?.CustomData?.Length ?? 0) + " characters");
            return text.ToString();
        }
    }
}
