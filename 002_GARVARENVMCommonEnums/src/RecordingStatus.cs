/*
 * A single recording state from 0 to 7; RecordingStatusDetails holds similar states as combinable
 * flags.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RecordingStatus
	{
		RecordingNotAvailable = 0,
		RecordingFree,
		RecordingPermanent,
		RecordingActivity,
		RecordingManuell,
		RecordingAlarm,
		RecordingError,
		RecordingPermArchive
	}
}
