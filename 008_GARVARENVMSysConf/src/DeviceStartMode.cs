namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Gibt die Art des Starts für das Device ein
    /// </summary>
    public enum DeviceStartMode
    {
        /// <summary>
        /// LastState starts the device in the state it had when it was last shut down.
        /// </summary>
        Active = 0, Inactive = 1, Revision = 2, LastState = 3 //Device wird im letzten abgeschalteten Zustand hochgefahren
    }
}
