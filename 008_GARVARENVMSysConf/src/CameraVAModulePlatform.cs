namespace GARVAREN.VM.SysConf
{
    /// <summary>Definierte VA-Module, welche im Kamerastream enthalten sein können</summary>
    public enum CameraVAModulePlatform
    {
        /// <summary>
        /// Zero marks an unset platform and is the default value.
        /// </summary>
        InvalidVAPlatform = 0,
        AxisACAPPlatform = 1,
        HikHEOPPlatform = 2
    }
}
