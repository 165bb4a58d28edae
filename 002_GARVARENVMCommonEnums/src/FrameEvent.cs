/*
 * Names four frame boundary events numbered 1 to 4; no member is zero, so the default value has no
 * name.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration FrameEvent
    /// </summary>
    public enum FrameEvent
    {
        FirstFrame = 1,
        LastFrame = 2,
        FirstFileFirstFrame = 3,
        LastFileLastFrame = 4,
    }
}
