/*
 * Combinable recording flags. RecordingFree and RecordingPermanent share their values with
 * RecordingStatus, but the later members do not, so casting between the two enums misnames states.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	[Flags]
	public enum RecordingStatusDetails
	{
		RecordingFree = 0x1,
		RecordingPermanent = 0x2,
		RecordingActivity = 0x4,
		RecordingManuell = 0x8,
		RecordingAlarm = 0x10,
		RecordingError = 0x20,
		RecordingPermArchive = 0x40,
		RecordingAudio = 0x80,
		RecordingErrorAudio = 0x100,
		RecordingWarning = 0x200
	}
}
