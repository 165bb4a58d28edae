/*
 * Streaming commands grouped in blocks: RTP from 1, metadata from 11 and HTTP from 21. Values 9,
 * 10 and 13 to 20 are unassigned.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum StreamingCommand
	{
		Invalid = 0,
		StartLiveRtpMjpeg,
		StopLiveRtpMjpeg,
		HoldRtpStream,
		StartLiveRtpMcastMjpeg,
		StopLiveRtpMcastMjpeg,
		HoldRtpMcastStream,
		StartLiveRtpMjpegLowRate,
		StopLiveRtpMjpegLowRate,

		StartMetaData = 11,
		StopMetaData,

		StartLiveHttpMjpeg = 21,
		StopLiveHttpMjpeg
	}
}
