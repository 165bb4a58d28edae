// Stand-in for the video management host's SDK (VideoOS.Platform): where a plug-in runs.
namespace VideoOS.Platform
{
    public enum EnvironmentType
    {
        SmartClient,
        Administration,
        Service,
        Standalone
    }
}
