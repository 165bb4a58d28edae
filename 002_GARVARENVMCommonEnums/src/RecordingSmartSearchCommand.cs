/*
 * Control commands for a smart search; Invalid is 0 and Finish is 3.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingSmartSearchCommand
	{
		Invalid = 0,
		Hold,
		Abort,
		Finish
	}
}
