/*
 * Bit flags for a management connection's state, combinable by OR; each is a distinct power of
 * two.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum ManagementState
	{
		ManagementStateConnected = 0x1,
		ManagementStateDisconnected = 0x2,
		ManagementStateRevision = 0x4,
		ManagementStateRevisionTimer = 0x8,
		ManagementStateHighPriority = 0x10
	}
}
