namespace GARVAREN.VM.SysConf
{

    /// <summary>
    /// The numeric values are part of the stored configuration. Keep them fixed when adding
    /// members.
    /// </summary>
    public enum ANPRWebServerType
    {

        NotAvailable = 0,	// Is used in nowadays ACAPs
        CameraIntegrated = 1,
        CentralWebServer = 2

    }


}
