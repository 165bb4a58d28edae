/// <summary>
/// Exposes one public static string field, readable without creating any instance.
/// </summary>
internal static class AssemblyDate
{
	public static string assemblyDate = "26.Feb.2020";
}
