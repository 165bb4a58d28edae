/*
 * Holds one camera analysis state, not flags; values run 0 to 5 and then 10, with Active as the
 * default.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration CameraAnalysisState
    /// </summary>
    public enum CameraAnalysisState
    {
        Active = 0,
        Inactive = 1,
        Revision = 2,
        ImageCheck = 3,
        VideoFailed = 4,
        TechnicalFault = 5,
        InactiveTimer = 10,
    }
}
