namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// Values are explicit so logged numbers keep their meaning; 21 to 29 are not assigned.
	/// </summary>
	public enum LogOperatorAction
	{
		InvalidLogOperatorAction = 0,
		CameraLiveDisplayed = 1,			//Camera display on live streaming
		CameraLiveCleared = 2,				//Camera closed on live streaming
		SequenceDisplayed = 3,
		SequenceCleared = 4,
		SinglePictureLiveSaved = 5,			//Single picture live high resolution saved
		SinglePictureLivePrinted = 6,		//Single picture live high resolution printed
		SinglePicturePlaybackSaved = 7,		//Single picture playback high resolution saved
		SinglePicturePlaybackPrinted = 8,	//Single picture playback high resolution printed
		PlaybackDataBaseSearch = 9,			//Playback from a searching data base (historic event list / alarm list / job list)
		PlaybackStarted = 10,				//Playback via jog dial
		EventListOpened = 11,				//Historic event list opened
		TimeMachineStarted = 12,
		CameraManualRecStarted = 13,		//Manuell recording started
		CameraManualRecStopped = 14,		//Manuell recording stopped
		CameraLiveStreamTimeout = 15,		//Camera closed due to stream eraption
		CameraPlaybackStreamTimeout = 16,	//Camera closed due to stream eruption
		SystemConfigOpened = 17,			//System config opened
		SystemConfigImported = 18,			//System config imported
		SystemConfigStored = 19,			//System config stored
		SystemConfigExported = 20,			//System config exported
		/// <summary>
		/// ConfigAnprOpened stays at 30 so entries already logged with it still decode.
		/// </summary>
		ConfigAnprOpened = 30,				//Anpr config opened
	}
}
