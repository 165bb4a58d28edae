/*
 * Failure bit flags: video uses 1, 2 and 4, and audio uses 8, 16 and 32.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum VideoAudioState
	{
		VideoFailed = 1,
		VideoFailed1 = 2,
		VideoFailed2 = 4,
		AudioFailed = 8,
		AudioFailed1 = 16,
		AudioFailed2 = 32,
	}
}
