/*
 * Bit flags that summarise the combined state of a group of inputs, so several conditions can be
 * set together by OR-ing them. Each member is a distinct power of two from 0x1 to 0x4000. No
 * member is 0, so an empty value means no flag is set.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum InputGroupState
	{
		InputGroupAllActivated = 0x1,
		InputGroupPartiallyActivated = 0x2,
		InputGroupPartiallyFailed = 0x4,
		InputGroupAllRevision = 0x8,
		InputGroupAllStateInactive = 0x10,
		InputGroupPartiallyStateTechnic = 0x20,
		InputGroupPartiallyStateSabotage = 0x40,
		InputGroupPartiallyAlertDetection = 0x80,
		InputGroupPartiallyAlertExternal = 0x100,
		InputGroupPartiallyAlertTechnic = 0x200,
		InputGroupPartiallyAlertSabotage = 0x400,
		InputGroupPartiallyStateInactiveTimer = 0x800,
		InputGroupMixedDetectionState = 0x1000,
		InputGroupPartiallyStateRevisionTimer = 0x2000,
		InputGroupStateHighPriority = 0x4000
	}
}
