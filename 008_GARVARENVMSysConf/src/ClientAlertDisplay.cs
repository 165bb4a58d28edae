namespace GARVAREN.VM.SysConf
{
    public enum ClientAlertDisplay
    {
        /// <summary>
        /// Use the default settings
        /// </summary>
        Default = 0,
        /// <summary>
        /// Alarm handling will be processed on client site
        /// </summary>
        Local = 1,
        /// <summary>
        /// Alarm handling will be processed on server instance
        /// </summary>
        Central = 2
    }
}
