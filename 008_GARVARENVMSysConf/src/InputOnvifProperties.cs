using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// ONVIF event that drives an input
    /// </summary>
    [Serializable]
    public class InputOnvifProperties
    {
    }
}
