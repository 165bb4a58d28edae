/*
 * Recording event kinds. Each recording mode has Start, Continue, Stop and End in that order,
 * numbered implicitly, so PermanentStart is 1 and Picture is 29.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingEventType
	{
		Invalid = 0,
		PermanentStart,
		PermanentContinue,
		PermanentStop,
		PermanentEnd,
		ActivityStart,
		ActivityContinue,
		ActivityStop,
		ActivityEnd,
		ManualStart,
		ManualContinue,
		ManualStop,
		ManualEnd,
		PreAlarmStart,
		PreAlarmContinue,
		PreAlarmStop,
		PreAlarmEnd,
		AlarmStart,
		AlarmContinue,
		AlarmStop,
		AlarmEnd,
		HistoryPreAlarmStart,
		HistoryPreAlarmContinue,
		HistoryPreAlarmStop,
		HistoryPreAlarmEnd,
		HistoryAlarmStart,
		HistoryAlarmContinue,
		HistoryAlarmStop,
		HistoryAlarmEnd,
		Picture	//-> PictureEvent
	} //recordingeventtype
}
