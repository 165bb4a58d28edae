// Stand-in for the video management host's SDK (VideoOS.Platform.SDK): starts the environment.
namespace VideoOS.Platform.SDK
{
    public static class Environment
    {
        public static void Initialize()
        {
            if (EnvironmentManager.Instance == null)
                EnvironmentManager.Instance = new EnvironmentManager();
        }

        public static void UnInitialize()
        {
            EnvironmentManager.Instance = null;
        }
    }
}
