/*
 * Permission bit flags; only one bit, 0x01, is defined.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum UserPermissionState
	{
		ChangePrivacyIrreversible = 0x01
	}
}
