/*
 * Bit flags for a single input, combinable by OR. Bit positions up to 0x800 match InputGroupState,
 * but 0x1000 and 0x2000 mean other states there.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum InputState
	{
		InputLevel = 0x1,
		InputActivated = 0x2,
		InputFailed = 0x4,
		InputRevision = 0x8,
		InputStateInactive = 0x10,
		InputStateTechnic = 0x20,
		InputStateSabotage = 0x40,
		InputAlertDetection = 0x80,
		InputAlertExternal = 0x100,
		InputAlertTechnic = 0x200,
		InputAlertSabotage = 0x400,
		InputStateInactiveTimer = 0x800,
		InputRevisionTimer = 0x1000,
		InputStateHighPriority = 0x2000
	}
}
