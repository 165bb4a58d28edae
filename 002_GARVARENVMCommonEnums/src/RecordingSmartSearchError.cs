/*
 * Error codes for smart search, numbered implicitly from Invalid (0) to ParseMetaDataFail (21).
 * Inserting a member renumbers all the later ones.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingSmartSearchError
	{
		Invalid = 0,
		CommonError,
		NotReady,
		OutOfMemory,
		DeviceServerShutDown,
		CameraConfigurationChanged,
		DeleteSmartSearchFilesFail,
		HoldTimeout,
		IdentAlreadyExists,
		InvalidIdent,
		InvalidRequestData,
		NotEnoughSpaceForSmartSearch,
		NoRecording,
		ReadRecordingFail,
		WriteRecordingSmartSearchFail,
		InvalidXmllProgramming,
		UnsupportedRecordingType,
		UnsupportedCommand,
		Busy_TooManyPendingRequests,
		CannotGetEvents_SearchNotFinished,
		ReadEventFileFail,
		ParseMetaDataFail
	}
}
