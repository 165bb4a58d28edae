/*
 * Chooses the event or statistics database; zero is Invalid.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DataBaseType
    /// </summary>
    public enum DataBaseType
    {
        Invalid = 0,
        EventDataBase = 1,
        StatisticDataBase = 2,
    }
}
