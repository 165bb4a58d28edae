// Stand-in for the video management host's SDK (VideoOS.Platform.SDK): starts the environment.
// Once started, events sent as "Server.NewEventCommand" go to the alarm clients' event store.
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.AlarmClient;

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
    }
}
