/*
 * Reply status for page monitor commands; NoErrors is 0.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum PageMonReplyState
	{
		NoErrors = 0,
		RemoteUserNotLoggedIn,
		RemoteClientExecutionError,
		RemoteClientAutoUpdate
	}
}
