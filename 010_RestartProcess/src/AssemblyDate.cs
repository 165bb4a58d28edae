/// <summary>
/// Holds a fixed build-date string as a public static field.
/// </summary>
static class AssemblyDate
{
    public static string assemblyDate = "12.Mar.2018";
}
