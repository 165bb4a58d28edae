/*
 * Which user property changed; values start at 1, so 0 matches no member.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum LogInfoUserChangedElement
	{
		UserChangedUsername = 1,
		UserChangedPassword,
		UserChangedUserGroup
	}
}
