/*
 * Lists the archive playback commands as consecutive values 0 to 9, with Invalid at zero so an
 * unset or default value reads as Invalid.
 */
#region Using Directives

#endregion

namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ArchiveCommand
    /// </summary>
    public enum ArchiveCommand
    {
        Invalid = 0,
        Hold = 1,
        Play = 2,
        PlayReverse = 3,
        Pause = 4,
        GetPictureTime = 5,
        PicturePlus = 6,
        PictureMinus = 7,
        PlayContinues = 8,
        PlayReverseContinues = 9,
    }
}
