namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Gibt die Komoatiblitätstabelle an, mit wem ein SysTab verwendet werden kann.
    /// </summary>
    public enum Compatibilty
    {

        /// <summary>
        /// VMSystem-Server
        /// </summary>
        VMSystem = 0,

        /// <summary>
        /// Analytics-Server
        /// </summary>
        AnalyticsServer = 1,

        /// <summary>
        /// ACAP-Server
        /// </summary>
        ACAP = 2

    }
}
