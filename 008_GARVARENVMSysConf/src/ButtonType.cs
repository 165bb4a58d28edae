namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Untercheidung zwischen IOs und Schaltausgänge.
    /// Ein Schaltausgang ist rückläufig. Nach 1 Sekunde schaltet sie automatisch in den Reset-Modus
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// A PushButton returns to its reset state by itself after one second, while an OnOffSwitch
        /// keeps its state.
        /// </summary>
        PushButton = 0,
        OnOffSwitch = 1

    }
}
