/*
 * Which part of a user group's settings changed; the values run from 1 to 9, so 0 matches no
 * member.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum LogInfoUserGroupChangedElement
	{
		UserGroupChangedBasicSettings = 1,
		UserGroupChangedPermissions,
		UserGroupChangedLicences,
		UserGroupChangedResources,
		UserGroupChangedEvents,
		UserGroupChangedDefaultViews,
		UserGroupChangedScreenRemoteControl,
		UserGroupChangedWallAsignment,
		UserGroupChangedOperationMonitoring
	}
}
