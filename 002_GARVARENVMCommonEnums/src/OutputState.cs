/*
 * Bit flags for one output's state; each is a distinct power of two.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum OutputState
	{
		OutputLevel = 0x1,
		OutputActivated = 0x2,
		OutputFailed = 0x4,
		OutputRevision = 0x8,
		OutputRevisionTimer = 0x10,
		OutputStateHighPriority = 0x20
	}
}
