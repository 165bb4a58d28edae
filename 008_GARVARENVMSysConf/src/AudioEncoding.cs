namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Gibt an welche art Audiocodierung verwendet wird
    /// </summary>
    public enum AudioEncoding
    {
        /// <summary>
        /// Audiocodierung nach G.711
        /// </summary>
        G711 = 0,

        /// <summary>
        /// Audiocodierung nach G.726
        /// </summary>
        G726 = 1,

        /// <summary>
        /// Audiocodierung nach AAC
        /// </summary>
        AAC = 2

    }
}
