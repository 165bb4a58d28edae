/*
 * Bit flags for a group of outputs, combinable by OR. From 0x10 upward the bits mean different
 * things than in OutputState.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum OutputGroupState
	{
		OutputGroupAllActivated = 0x1,
		OutputGroupPartiallyActivated = 0x2,
		OutputGroupPartiallyFailed = 0x4,
		OutputGroupAllRevision = 0x8,
		OutputGroupMixedDetectionState = 0x10,
		OutputGroupPartiallyStateRevisionTimer = 0x20,
		OutputGroupStateHighPriority = 0x40
	}
}
