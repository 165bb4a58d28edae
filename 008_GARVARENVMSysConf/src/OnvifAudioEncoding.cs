/*
 * ONVIF audio codecs 0–2; an unset field reads G711, the zero member.
 */
namespace GARVAREN.VM.SysConf
{
    public enum OnvifAudioEncoding
    {
        G711 = 0,
        G726 = 1,
        AAC = 2
    }
}
