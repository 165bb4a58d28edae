namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// NoErrors is 0, so a default value means success.
	/// </summary>
	public enum RecordingClearError
	{
		NoErrors = 0,		// Error code in case of no errors
		CommonError,        // Error code in case of a common reason, which is not known
		NoRecordingsFound,  // Error code in case of no recordings found which can be cleared
		ShutDownActive,     // Error code in case of the device server is going to shut down
		OutOfMemory,        // Error code in case of a memory allocation error (not enough memory resources available)

		/// <summary>
		/// The codes from here follow implicitly from OutOfMemory (4), so InvalidCommand is 5.
		/// </summary>
		InvalidCommand,		//DIRECCT_REC_ERR_INVALID_COMMAND
		RecordingIsRecorded,//DIRECT_REC_ERR_REC_RECORDING_IS_ACTIVE
		AccessDenied,
		PlaybackIsActive
	}
}
