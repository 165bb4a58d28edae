namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// How The Filter will Controls the Bitrate
    /// </summary>
    public enum BitRateControl
    {
        /// <summary>
        /// Gleishbleibende Bitrate
        /// </summary>
        Constant = 0,
        /// <summary>
        /// Variable Bitrate
        /// </summary>
        Variable = 1,
        /// <summary>
        /// A variant from before. The 8bit is not in use.
        /// </summary>
        Hybride = 2

    }
}
