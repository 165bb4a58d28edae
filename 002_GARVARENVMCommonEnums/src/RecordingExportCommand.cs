/*
 * Commands for a running recording export; Invalid is 0 and DownloadFinished is 3.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingExportCommand
	{
		Invalid = 0,
		HoldRecordingExport,	//DIRECT_REC_EXPORT_CMD_HOLD_RECORDING_EXPORT
		Abort,					//DIRECT_REC_EXPORT_CMD_ABORT
		DownloadFinished		//DIRECT_REC_EXPORT_CMD_DOWNLOAD_OF_EXPORTED_RECORDING_FINISHED
	}
}
