namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingClearType
	{
		/// <summary>
		/// Invalid is 0, the value of an unset clear type.
		/// </summary>
		Invalid = 0,
		RecordingClearedAuto,	//Recording was cleared due to storage time (recording cleaner / ocd3)
		RecordingClearedManu	//recording was manually cleared via device server remote control command
	}
}
