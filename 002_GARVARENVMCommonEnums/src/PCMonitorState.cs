/*
 * Health levels for a PC, ordered from Normal (0) to Failed (3).
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum PCMonitorState
	{
		Normal,
		Warning,
		Error,
		Failed
	}
}
