/// <summary>
/// Holds one public static string, writable at run time, labelled as the last change.
/// </summary>
internal static class AssemblyDate
{
    public static string assemblyDate = "24.Feb.2020"; // "LastChange"
}
