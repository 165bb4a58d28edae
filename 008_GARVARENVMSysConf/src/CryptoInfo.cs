namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Kennzeichnet die Verschlüsselung des SysTables
    /// </summary>
    public enum CryptoInfo
    {

        /// <summary>
        /// The numeric value is persisted. Adding a new scheme needs a new value, not a renumbering
        /// of existing ones.
        /// </summary>
        None = 0,
        EncType1 = 1

    }

}
