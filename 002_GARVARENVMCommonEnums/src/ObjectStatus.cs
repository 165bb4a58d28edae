/*
 * Status of an object; Default is 0, so an unset field reads as Default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum ObjectStatus
	{
		Default,
		Active,
		Alarm
	}
}
