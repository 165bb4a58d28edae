/*
 * Holds one detection mode; zero is Invalid, then active, inactive and revision.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DetectionMode
    /// </summary>
    public enum DetectionMode
    {
        Invalid = 0,
        DetectionActive = 1,
        DetectionInactive = 2,
        DetectionRevision = 3,
    }
}
