/*
 * Numbers the commands for controlling an archive display, from clearing it to stepping pictures
 * and changing playback speed. Values run 0 to 12 without gaps, so ClearArchivDisplay, at zero, is
 * also the default value.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ArchivControlCommand
    /// </summary>
    public enum ArchivControlCommand
    {
        ClearArchivDisplay = 0,
        PlayLastAlertCameraUID = 1,
        PlayAlertTimeStamp = 2,
        PlayNextAlert = 3,
        PlayPreviousAlert = 4,
        PausePlayBack = 5,
        NextPicture = 6,
        PreviousPicture = 7,
        PlayForward = 8,
        PlayReview = 9,
        PlaySpeedHigher = 10,
        PlaySpeedLower = 11,
        PlayLastAlertInputUID = 12,
    }
}
