namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// Implicit numbering from 0; StartAlertPermArchiveRecording is 11, so insert nothing before
	/// the end.
	/// </summary>
	public enum RecordingCommand
	{
		Invalid = 0,
		StartAlertRecording,
		StopAlertRecording,
		StartManuellRecording,
		StopManuellRecording,
		StartPermRecording,
		StopPermRecording,
		StartActivityRecording,
		StopActivityRecording,
		StartSubAlertRecording,				// Start sub alert (detection) recording immediately after receiving the command (used for ATM or ANPR double monitor operation)
		StopSubAlertRecording,				// Stop sub alert (detection) recording after the post alarm time (used for ATM or ANPR double monitor operation)
		/// <summary>
		/// The perm archive start commands have no stop members of their own; per the notes here,
		/// alert and sub alert ones are stopped with the ordinary stop commands.
		/// </summary>
		StartAlertPermArchiveRecording,		// Start alert (detection) recording for 10000 seconds immediately after receiving the command.
		// The recording must be stopped with the normal StopAlertRecording command.
		StartManuellPermArchiveRecording,	// Start manual recording for 10000 seconds immediately after receiving the command. 
		StartSubAlertPermArchiveRecording,	// Start sub alert (detection) recording for 10000 seconds immediately after receiving the command. 
		// The recording must be stopped with the normal StopSubAlertRecording command. 
		StartSubManuellPermArchiveRecording  // Start sub manual recording for 10000 seconds immediately after receiving the command. 

	}
}
