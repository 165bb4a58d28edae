/*
 * Monitor display kinds; Invalid is 0, the unset default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum MonDisplayType
	{
		Invalid = 0,
		DisplayTypeLive,
		DisplayTypeAlarmhistory,
		DisplayTypeAlertPicture
	}
}
