/*
 * RTSP stream requests to a streaming server; Invalid is 0.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum StreamingServerCommand
	{
		Invalid = 0,
		RequestRTSPLiveStreaming,
		RequestRTSPHistStreaming
	}
}
