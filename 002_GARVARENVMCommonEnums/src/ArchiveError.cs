/*
 * Codes archive failures as values 0 to 8; zero is Invalid, so a default value names no actual
 * error.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ArchiveError
    /// </summary>
    public enum ArchiveError
    {
        Invalid = 0,
        Error = 1,
        Engaged = 2,
        HandleAlreadyExist = 3,
        HandleInvalid = 4,
        NotFound = 5,
        OpenError = 6,
        ReadError = 7,
        RTPError = 8,
    }
}
