namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// The service settings in force: the defaults until SettingsXML.LoadSettingsXML reads the
    /// settings file.
    /// </summary>
    public static class SettingsReader
    {
        public static global::AnalyticsStreamingServer.ServiceSettings SrvSettings { get; set; } = new global::AnalyticsStreamingServer.ServiceSettings();
    }
}
