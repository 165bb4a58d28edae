/*
 * Error codes for recording export, numbered implicitly from 0 so that each value is its position.
 * For example, InvalidIdent is 2, which matches the 0x02 in its trailing comment.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingExportError
	{
		Invalid = 0,
		CommonError,							//DIRECT_REC_EXPORT_ERR_COMMON
		InvalidIdent,							//DIRECT_REC_EXPORT_ERR_INVALID_IDENT		(0x02)
		InvalidRequestData,						//DIRECT_REC_EXPORT_ERR_INVALID_REQUEST_DATA
		InvalidEndDateTime,						//DIRECT_REC_EXPORT_ERR_INVALID_REQUEST_DATA_END_DATE_TIME
		DeviceServerShutDown,					//DIRECT_REC_EXPORT_ERR_DEVICE_SERVER_SHUTDOWN
		OutOfMemory,							//DIRECT_REC_EXPORT_ERR_OUT_OF_MEMORY
		NotEnoughSpaceForRecordingExport,		//DIRECT_REC_EXPORT_ERR_NOT_ENOUGH_DISK_SPACE
		RecordingFileNotFound,					//DIRECT_REC_EXPORT_ERR_RECORDING_FILE_NOT_FOUND
		ReadRecordingFail,						//DIRECT_REC_EXPORT_ERR_READ_RECORDING_FILE_FAIL
		WriteRecordingExportFail,				//DIRECT_REC_EXPORT_ERR_WRITE_RECORDING_EXPORT_FILE_FAIL
		/// <summary>
		/// These last four members, 11 to 14, have no counterpart named in the trailing comments.
		/// </summary>
		HoldRecordingExportTimeout,
		DeleteOldRecordingExportFileFail,
		DownloadError,
		ExportedFileNotFound
	}
}
