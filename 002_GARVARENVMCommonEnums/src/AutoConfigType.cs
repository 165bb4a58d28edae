/*
 * Selects an automatic configuration kind; zero is Invalid and the import variant is 2.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration AutoConfigType
    /// </summary>
    public enum AutoConfigType
    {
        Invalid = 0,
        AnalyticsServer = 1,
		AnalyticsServer_Import = 2,
    }
}
