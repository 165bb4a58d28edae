namespace GARVAREN.VM.SysConf
{
    /// <summary>
    ///  Diese Enumeration beschreibt den Typ des DeviceServers und bestimmt dadurch die Inhalte der Datei welche der Objectserver mitgeschickt bekommt.
    /// </summary>
    /// <remarks>
    ///  Die Typenbezeichnung / Beschriftungung wird innerhalb des Deploys benötigt und daher auf Englisch belassen.
    /// </remarks>
    public enum DeviceServerType
    {
        /// <summary>
        /// Zero marks an unset type. The member names are used as labels in the deploy, so renaming
        /// one changes that output.
        /// </summary>
        InvalidServer = 0,
        EvoxCompServer = 1,
        IvisCompServer = 2,
        EvoxServer = 3,
        RedundanzServer = 4,
        VirtuellServer = 5,
        /// <summary>
        /// New server types are appended after the highest value rather than reusing a number.
        /// </summary>
        AdditionalInstance = 6
    }
}
