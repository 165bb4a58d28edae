/*
 * Health of an I/O device; Invalid is 0, the unset default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum IODeviceStatus
	{
		Invalid,
		Ready,
		Failed
	}
}
