/*
 * Stages of a tracked job; Invalid is 0 and Finished is 4.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum ProgressStatus
	{
		Invalid = 0,
		Waiting,
		Running,
		WaitingForFreeDiskSpace,
		Finished
	}
}
