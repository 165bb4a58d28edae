/*
 * Video codecs; Invalid is 0 and H264 is 4.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum VideoType
	{
		Invalid = 0,
		MJPEG,
		MPEG2,
		MPEG4,
		H264
	}
}
