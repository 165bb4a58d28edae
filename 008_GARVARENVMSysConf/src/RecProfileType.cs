/*
 * Codec per profile with None at -1, so default(RecProfileType) is MJPEG, not None.
 */
namespace GARVAREN.VM.SysConf
{
    public enum RecProfileType
    {
        None = -1,
        MJPEG = 0,
        MPEG2 = 1,
        MPEG4 = 2,  
        H264 = 3
    }
}
