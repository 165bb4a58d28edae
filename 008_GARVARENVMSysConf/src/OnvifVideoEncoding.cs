/*
 * ONVIF video codecs 0–2; an unset field reads JPEG, value zero.
 */
namespace GARVAREN.VM.SysConf
{
    public enum OnvifVideoEncoding
    {
        JPEG = 0,
        MPEG4 = 1,
        H264 =  2
    }
}
