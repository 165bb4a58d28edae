/*
 * Mobile platforms, numbered 1 to 3; 0 matches no member.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum MobileDeviceType
	{
		iOSDevice = 1,
		AndroidDevice,
		WindowsPhone
	}
}
