namespace GARVAREN.VM.CommonEnums
{
	public enum StreamingServerError
	{
		Invalid = 0,
		/// <summary>
		/// The notes mark the stream kind of each error; only MultiSiteStreamingServerFailed is
		/// multicast.
		/// </summary>
		RTSPStreamTimeout,					// Unicast stream
		RTSPStreamHistNotFound,				// Unicast stream
		MultiSiteStreamingServerFailed,		// Multicast stream
		RTSPOperationalStreamTimeout,		// Unicast stream
		RTSPOperationalHistStreamTimeout	// Unicast stream
	}
}
