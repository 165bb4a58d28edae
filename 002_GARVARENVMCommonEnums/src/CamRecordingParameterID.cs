/*
 * Identifies per-camera recording size and age figures by the numbers 1 to 12. There is no zero
 * member, so default(CamRecordingParameterID) has no name.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration CamRecordingParameterID
    /// </summary>
    public enum CamRecordingParameterID
    {
        RecordingMaxRingSize = 1,
        RecordingSizeUsed = 2,
        RecordingUsedPercent = 3,
        RecordingSizePerDay = 4,
        RecordingSizeRedundant = 5,
        RecordingSizeNeeded = 6,
        RecordingSizeFree = 7,
        RecordingRequiredDays = 8,
        RecordingMinAge = 9,
        RecordingAge = 10,
        RecordingRedundantDays = 11,
        RecordingFreeDays = 12,
    }
}
