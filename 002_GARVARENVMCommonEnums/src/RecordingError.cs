namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// Explicit values 0 to 18 mirror the recorder error codes noted beside each member; keep them
	/// in step.
	/// </summary>
	public enum RecordingError
	{
				Invalid = 0,
		RecordingFailed = 1,	//REC_ERROR = 1,           // common recording error 
		OutOfMemory = 2,		//REC_OUT_OF_MEMORY = 2,   // memory allocation error(no enough memory ressources available)
		RecorderNotReady = 3,   //REC_NO_READY = 3,        // recorder is not ready(error occured during initialisation)
		InitRecorderFailed = 4,	//REC_NO_INIT = 4,			// error in the recorder initialisation; maybe data files are corrupted
		ShutDownActive = 5,		//REC_SHUTDOWN_REQUESTED = 5, // device server is going to shut down
		InvalidSystemConfiguration = 6,	//REC_SYSCONFIG_INVALID = 6,	// invalid system configuration
		FileManagementFailed = 7,	//REC_DISKARCHIVER_ERROR = 7,	// error for the movement of data between hard disk and magnetic tape store
		FullArchiveDir = 8,	//REC_ARCHIVE_FULL = 8,	// the archive is full

		//comming from console "ClientServerTCP.dll"
		SourceRecordingStopped = 9,	//REC_CONST_ERROR_RECORDING_IS_STOPPED = 9,	// recorded source video sequence stopped – error in recorded sequence
		/// <summary>
		/// RecordingIsDisabled keeps its number even though noted as unused, so later codes do not
		/// shift.
		/// </summary>
		RecordingIsDisabled = 10,	//REC_CONST_ERROR_RECORDING_IS_DISABLED = 10, // currently not used
		NoPreEventFiles = 11,	//REC_CONST_ERROR_NO_PREEVENT_FILES = 11,	// no pre event files available
		NoPreEventFrames = 12,	//REC_CONST_ERROR_NO_PREEVENT_FRAMES = 12,	// no valid pre event frame found
		ReadSourceRecordingFileFailed = 13,	//REC_CONST_ERROR_READ_FILE = 13,	// error during reading a source recording file
		CreateFileFailed = 14,	//REC_CONST_ERROR_CREATE_FILE = 14,	// error while creating file
		WriteRecFileFailed = 15,	//REC_CONST_ERROR_WRITE_REC_FILE = 15,	// error in writing or flushing recording data file
		WriteIndexFileFailed = 16,	//REC_CONST_ERROR_WRITE_INDEX = 16,	// error writing index file
		WriteEventFileFailed = 17,	//REC_CONST_ERROR_WRITE_EVENT = 17,	// error writing event file

		/// <summary>
		/// VideoResolutionChanged (18) has no recorder code beside it; its note says recording
		/// stops immediately.
		/// </summary>
		VideoResolutionChanged = 18	//stop recording immediate

	}
}
