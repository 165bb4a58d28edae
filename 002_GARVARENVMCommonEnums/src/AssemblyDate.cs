/// <summary>
/// Exposes a build date string as a public static field that is not readonly.
/// </summary>
internal static class AssemblyDate
{
    public static string assemblyDate = "20.Feb.2020";
}
