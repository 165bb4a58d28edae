/*
 * Multicast support levels 0–3, None being 0 and NotRequired 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum VideoDeviceMulticast
    {
        None = 0,
        NotRequired = 1,
        PossibleWithIPAndPort = 2,
        Required = 3
    }
}
