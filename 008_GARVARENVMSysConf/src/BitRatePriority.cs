namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Die Steuerungsart der Vorrangstufe der Bitrate
    /// </summary>
    public enum BitRatePriority
    {

        /// <summary>
        /// Stream Reduction bei der Bitrate: Bildfrequenz
        /// </summary>
        FrameRate = 0,

        /// <summary>
        /// Stream Reduction bei der Bitrate: Bildqualiät
        /// </summary>
        ImageQualtiy = 1,
        /// <summary>
        /// Keine Bitratenregelung
        /// </summary>
        None = 3
    }
}
