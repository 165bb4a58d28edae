/// <summary>
/// assembly date
/// </summary>
internal static class AssemblyDate
{
    /// <summary>
    /// Fixed text, not computed from the build, so it changes only when edited by hand.
    /// </summary>
    public static string assemblyDate = "18.Feb.2020";
}
