/*
 * Selects the detection test mode; zero is DetectionTestModeOff, so the default means off.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DetectionTestMode
    /// </summary>
    public enum DetectionTestMode
    {
        DetectionTestModeOff = 0,
        DetectionTestMode1 = 1,
        DetectionTestMode2 = 2,
    }
}
