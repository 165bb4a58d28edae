/*
 * Errors in log file handling; Unknow is 0, the default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum LogFileError
	{
		Unknow,
		AlreadyRunning,
		MonitoringServiceDisconnected
	}
}
